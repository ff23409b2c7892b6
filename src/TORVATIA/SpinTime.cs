using System;

namespace TORVATIA
{
    /// <summary>
    /// The next free roulette spin, as the roulette sets it.
    /// </summary>
    public static class SpinTime
    {
        private static DateTime? nextSpinTime;

        /// <summary>
        /// The network-time offset kept with the next spin time.
        /// </summary>
        public static TimeSpan PrevFreeSpinTimeOffset;

        public static DateTime? GetNextSpinTime()
        {
            return nextSpinTime;
        }

        public static void SetNextSpinTime(DateTime? time)
        {
            nextSpinTime = time;
        }
    }
}
