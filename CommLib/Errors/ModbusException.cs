using System;

namespace CommLib.Errors
{
    /// <summary>
    /// A Modbus request that got no answer, a broken answer or an exception reply; the port itself is still usable.
    /// </summary>
    public class ModbusException : Exception
    {
        public ModbusException(string message) : base(message)
        {
        }
    }
}
