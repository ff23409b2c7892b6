/*
 * Holds app-wide sound and video-recording switches in static fields and exposes them as static
 * properties. Each setter stores the value, saves it through CoreDataSaver where it has a save
 * call, and then invokes a change callback so listeners can react. Recording state combines a
 * saved setting with a runtime flag that is not saved.
 */
using System;
using UnityEngine;

namespace TORVATIA
{
    public class CoreDataOptions
    {
        private static bool soundMusicActiveCache;
        private static bool soundEffectActiveCache;
        private static bool everyplayActiveCache;
        private static bool EveryplayEnableCache;
        /// <summary>
        /// These callbacks start as empty lambdas, so the setters can invoke them without a null
        /// check; subscribers add handlers with +=.
        /// </summary>
        public static Action soundMusicActiveWasChanged = () => { };
        public static Action soundEffectActiveCacheWasChanged = () => { };
        public static Action EveryplayVideoRecordingActiveCacheWasChanged = () => { };
        public static bool soundMusicActive
        {
            get { return soundMusicActiveCache; }
            set
            {
                soundMusicActiveCache = value;
                CoreDataSaver.SaveSoundMusicState();
                CoreDataOptions.soundMusicActiveWasChanged();
            }
        }
        public static bool soundEffectActive
        {
            get { return soundEffectActiveCache; }
            set
            {
                soundEffectActiveCache = value;
                CoreDataSaver.SaveSoundEffectState();
                CoreDataOptions.soundEffectActiveCacheWasChanged();
            }
        }

        public static bool EveryplayActive
        {
            get { return everyplayActiveCache; }
            set
            {
                // Unlike the other setters, this one saves nothing, so the value lasts only for
                // the current process.
                everyplayActiveCache = value;
                CoreDataOptions.EveryplayVideoRecordingActiveCacheWasChanged();
            }
        }
        
        public static bool EveryplayEnable
        {
            get { return EveryplayEnableCache; }
            set
            {
                EveryplayEnableCache = value;
                CoreDataSaver.SaveEveryplayRecordingState();
                // Shares the recording callback with EveryplayActive, because either flag can
                // change EveryplayVideoRecordingActive.
                CoreDataOptions.EveryplayVideoRecordingActiveCacheWasChanged();
            }
        }

        public static bool EveryplayVideoRecordingActive
        {
            // True only when both flags are set; for example, enabled but not active gives false.
            get { return EveryplayEnableCache && CoreDataOptions.EveryplayActive; }
        }
        public static bool EveryplayDeviceActivity
        {
            get { return true; }
        }
        public static bool LavaDeviceActivity
        {
            get { return true; }
        }
        public static bool EveryplayDeviceSupported
        {
            get { return true; }
        }

        public static bool ForceFrameRateSupported
        {
            get { return true; }
        }
    }
}
