using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace TORVATIA
{
    public static class CoreDataSaver
    {
        public static void SaveSoundMusicState()
        {
            PlayerPrefs.SetInt("SoundMusicActive", CoreDataOptions.soundMusicActive ? 1 : 0);
        }

        public static void SaveSoundEffectState()
        {
            PlayerPrefs.SetInt("SoundEffectActive", CoreDataOptions.soundEffectActive ? 1 : 0);
        }

        public static void SaveEveryplayRecordingState()
        {
            PlayerPrefs.SetInt("EveryplayEnable", CoreDataOptions.EveryplayEnable ? 1 : 0);
        }

        /// <summary>
        /// The loot ids found in one event, under the key its completion deletes.
        /// </summary>
        public static void SetLootsByEventName(string eventName, Dictionary<string, bool> loots)
        {
            PlayerPrefsX.SetStringArray("SpecialEvent_" + eventName, loots.Keys.ToArray());
        }

        public static void SetCompletedEvent(string eventName)
        {
            AddToSavedList("CompletedEvents", eventName);
        }

        /// <summary>
        /// Adds the value to the list saved under the key, once.
        /// </summary>
        internal static void AddToSavedList(string key, string value)
        {
            string[] saved = PlayerPrefsX.GetStringArray(key);
            if (!saved.Contains(value))
                PlayerPrefsX.SetStringArray(key, saved.Concat(new[] { value }).ToArray());
        }
    }
}
