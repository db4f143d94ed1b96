namespace CommLib.Settings
{
    /// <summary>
    /// The port, speed and parity that a protocol opens its serial line with; 8 data bits, one stop bit.
    /// </summary>
    public sealed class SerialConnectionSettings
    {
        private readonly string portName;
        private readonly int baudRate;
        private readonly SerialCommunicationBase.Parity parity;

        public SerialConnectionSettings(string portName, int baudRate, SerialCommunicationBase.Parity parity)
        {
            this.portName = portName;
            this.baudRate = baudRate;
            this.parity = parity;
        }

        public string PortName
        {
            get { return portName; }
        }

        public int BaudRate
        {
            get { return baudRate; }
        }

        public SerialCommunicationBase.Parity Parity
        {
            get { return parity; }
        }
    }
}
