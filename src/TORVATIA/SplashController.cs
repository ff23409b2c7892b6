/*
 * Keeps the scene's one controller in a static Instance set on Awake, holds the two splash windows
 * and lists the open splashes. HalloweenGift adds itself on OpenSplash and removes itself on
 * CloseSplash.
 */
using System.Collections.Generic;
using TORVATIA.UI;
using UnityEngine;

namespace TORVATIA
{
    public class SplashController : MonoBehaviour
    {
        public enum SplashNames
        {
            SplashSpecialEventInfo,
            HalloweenGift
        }

        public static SplashController Instance { get; private set; }

        public SplashSpecialEventInfo splashSpecialEventInfo;
        public HalloweenGift halloweenGift;

        /// <summary>
        /// The splashes now open.
        /// </summary>
        public readonly List<SplashNames> OpenedSplashes = new List<SplashNames>();

        void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// There is no duplicate check: two opens list the splash twice, and one close removes one
        /// entry.
        /// </summary>
        public void RegisterOpenedSplash(SplashNames splashName)
        {
            OpenedSplashes.Add(splashName);
        }
    }
}
