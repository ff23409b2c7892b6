/*
 * Saves each timer as its UTC end time, in ticks, under a prefixed key. The left-time and active
 * checks both come from that one value.
 */
using System;
using UnityEngine;

namespace TORVATIA
{
    /// <summary>
    /// Named timers whose end times are saved, so they outlive a restart.
    /// </summary>
    public static class GlobalTimeCounter
    {
        public static void SetAlarm(string name, double seconds)
        {
            PlayerPrefs.SetString("GlobalTimeCounter_" + name, DateTime.UtcNow.AddSeconds(seconds).Ticks.ToString());
        }

        public static double GetLeftTime(string name)
        {
            string end = PlayerPrefs.GetString("GlobalTimeCounter_" + name);
            // An unset key gives 0, and an end already past gives a negative span, which is
            // clamped to 0.
            return end.Length == 0 ? 0 : Math.Max(0, (new DateTime(long.Parse(end)) - DateTime.UtcNow).TotalSeconds);
        }

        public static bool AlarmIsActive(string name)
        {
            return GetLeftTime(name) > 0;
        }
    }
}
