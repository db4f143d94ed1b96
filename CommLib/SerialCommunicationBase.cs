namespace CommLib
{
    /// <summary>
    /// What every serial protocol of this library shares: the parity names that its settings use.
    /// </summary>
    public abstract class SerialCommunicationBase
    {
        public enum Parity
        {
            none, odd, even, mark, space
        }
    }
}
