using System.Diagnostics;

namespace Jalnetia.Utilities
{
    /// <summary>
    /// Measures elapsed time with the high-resolution counter.
    /// </summary>
    public sealed class HiPerfTimer
    {
        private readonly Stopwatch stopwatch = new Stopwatch();

        public HiPerfTimer(bool start)
        {
            if (start) stopwatch.Start();
        }

        /// <summary>
        /// Stops the timer and gives the elapsed time in seconds.
        /// </summary>
        public double StopAndGetValue
        {
            get
            {
                stopwatch.Stop();
                return stopwatch.Elapsed.TotalSeconds;
            }
        }
    }
}
