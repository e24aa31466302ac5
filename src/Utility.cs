using System;

namespace Encore.Utilities
{
    /// <summary>
    /// Shared helpers for the data containers
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Compares two times to the whole second; sub-second parts are ignored.
        /// </summary>
        /// <param name="first">first time</param>
        /// <param name="second">second time</param>
        /// <returns>true if both times fall in the same second, else false</returns>
        public static bool AreDatesEqual(DateTime first, DateTime second)
        {
            return (first.Ticks / TimeSpan.TicksPerSecond) == (second.Ticks / TimeSpan.TicksPerSecond);
        }
    }
}
