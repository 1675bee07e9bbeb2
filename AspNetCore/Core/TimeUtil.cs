using System;
using System.Collections.Generic;

namespace Eldalin.Core.Utils
{
    public static class TimeUtil
    {
        /// <summary>
        /// Gives a duration as days, hours, minutes and seconds, e.g. 3723000 ms gives "1 h 2 min 3 s".
        /// With useRest false only the largest part is given ("1 h"); parts that are zero are left
        /// out, and a duration under a second gives "0 s".
        /// </summary>
        public static string GetTimeStringFromMiliseconds(this long ms, bool useRest)
        {
            var time = TimeSpan.FromMilliseconds(ms);
            var parts = new List<string>();
            if (time.Days > 0) parts.Add($"{time.Days} d");
            if (time.Hours > 0) parts.Add($"{time.Hours} h");
            if (time.Minutes > 0) parts.Add($"{time.Minutes} min");
            if (time.Seconds > 0) parts.Add($"{time.Seconds} s");
            if (parts.Count == 0)
            {
                return "0 s";
            }
            return useRest ? string.Join(" ", parts) : parts[0];
        }

        /// <summary>
        /// Gives a duration as a clock, "hh:mm:ss", with whole days leading as "d." from 24 hours
        /// on, e.g. 2820000 ms gives "00:47:00" and 90061000 ms gives "1.01:01:01".
        /// </summary>
        public static string GetClockStringFromMiliseconds(this long ms)
        {
            return TimeSpan.FromMilliseconds(ms).ToString(ms < TimeSpan.MillisecondsPerDay ? @"hh\:mm\:ss" : @"d\.hh\:mm\:ss");
        }
    }
}
