/*
 * A serializable record of one named step, with start and end times, free-text details and started
 * and finished flags. Each property sets its field directly, so nothing keeps the flags and times
 * consistent with each other.
 */
using System;

namespace Jalnetia.Reporting
{
    /// <summary>
    /// raporlarin üzerindeki bilgiler
    /// </summary>
    [Serializable]
    public class WProcess
    {
        private DateTime start;
        private DateTime end;
        private string name;
        private string details;
        private bool started;
        private bool finished;

        public DateTime Start
        {
            get { return start; }
            set { start = value; }
        }

        public DateTime End
        {
            get { return end; }
            set { end = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Details
        {
            get { return details; }
            set { details = value; }
        }

        public bool Started
        {
            get { return started; }
            set { started = value; }
        }

        public bool Finished
        {
            get { return finished; }
            set { finished = value; }
        }
    }
}
