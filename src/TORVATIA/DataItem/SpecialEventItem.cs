using TORVATIA.DataItem;
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

namespace TORVATIA.DataItem
{
    /// <summary>
    /// A timed event that stores the loot positions found under its EventName and completes once
    /// enough have been found.
    /// </summary>
    public class SpecialEventItem
    {
        /// <summary>
        /// if this item make sense
        /// </summary>
        public bool IsAvalible;

        /// <summary>
        /// unique name of special event
        /// </summary>
        public string EventName;

        /// <summary>
        /// unique ID of special event
        /// </summary>
        public int EventID;

        /// <summary>
        /// prefix ID of special event
        /// </summary>
        public int EventPrefix;


        /// <summary>
        /// when we must start special event
        /// </summary>
        public DateTime StartTime;

        /// <summary>
        /// when we must stop special event
        /// </summary>
        public DateTime EndTime;

        /// <summary>
        /// What building can have loot of special event
        /// </summary>
        public string LootName;

        /// <summary>
        /// Scene ro be loaded to complete this eventScene
        /// </summary>
        public int SceneID;

        /// <summary>
        /// Sprite ID for event timer button
        /// </summary>
        public int IconID;

        public string CongratulationsText;

        /// <summary>
        /// text of notification
        /// </summary>
        public string NotificationText = string.Empty;

        /// <summary>
        /// Action called when EnventTimerButton is clicked
        /// </summary>
        public Action<SpecialEventItem> OnSpecialEventTimerButtonClick;

        /// <summary>
        /// Action called when the event is set completed
        /// </summary>
        public Action<SpecialEventItem> OnEventCompleted;

        /// <summary>
        /// Starting with an empty delegate lets these be invoked without a null check.
        /// </summary>
        public EventHandler onEventInfoChange = new EventHandler(delegate (object sender, EventArgs e) { });
        public EventHandler onEventComplete = new EventHandler(delegate (object sender, EventArgs e) { });

        /// <summary>
        /// all founded special loots
        /// </summary>
        protected Dictionary<string, bool> specialLootsID;

        protected Gift giftCached;

        private int specialLootNeeded;

        public virtual Gift EventGift
        {
            get { return giftCached; }
        }

        /// <summary>
        /// How much foubded specialLoots
        /// </summary>
        public int SpecialLootsFounded
        {
            get
            {
                // Loaded once, on first use, under EventName, so init must run before this is
                // read.
                if (specialLootsID == null)
                    loadFoundedSpecialLoots();

                // Caps the count at the goal, so 5 stored loots with 3 needed reads as 3. The
                // stored dictionary may hold more entries than this returns.
                return Math.Min(specialLootsID.Count, SpecialLootNeeded);
            }
        }

        public virtual int SpecialLootNeeded { get { return specialLootNeeded; } }

        /// <summary>
        /// Resets every value that AdvancedParameter sets, so call init first. Calling it
        /// afterwards sets them back to -1, empty or null.
        /// </summary>
        public virtual SpecialEventItem init(string eventName,
                                    int iconID,
                                    DateTime startTime,
                                    DateTime endTime,
                                    string notificationText = null,
                                    string congratulationsText = null)
        {
            StartTime = startTime;
            EndTime = endTime;
            EventName = eventName;
            IconID = iconID;
            NotificationText = notificationText == null ? string.Empty : notificationText;
            CongratulationsText = congratulationsText == null ? string.Empty : congratulationsText;

            // -1 marks "not set". AdvancedParameter sets all of these except specialLootNeeded.
            specialLootNeeded = -1;
            EventID = -1;
            EventPrefix = -1;
            SceneID = -1;
            LootName = string.Empty;
            giftCached = null;

            return this;
        }


        public virtual SpecialEventItem SetTimerButtonClickAction(Action<SpecialEventItem> OnSpecialEventTimerButtonClick)
        {
            this.OnSpecialEventTimerButtonClick = OnSpecialEventTimerButtonClick;
            return this;
        }

        public virtual SpecialEventItem SetInformationWnd(InformationWindow win)
        {
            // Replaces any click action set earlier. win is captured and read each time the button
            // is clicked.
            OnSpecialEventTimerButtonClick = delegate (SpecialEventItem specialEventItem)
            {
                SplashController.Instance.RegisterOpenedSplash(SplashController.SplashNames.SplashSpecialEventInfo);
                SplashController.Instance.splashSpecialEventInfo.SetContent(specialEventItem, win.BackgroundSpriteID, win.HeadText, win.AnnotationText);
            };
            return this;
        }
        public virtual SpecialEventItem SetCompletedAction(Action<SpecialEventItem> OnEventCompleted)
        {
            this.OnEventCompleted = OnEventCompleted;
            return this;
        }

        public class InformationWindow
        {
            public string HeadText, AnnotationText;
            public int BackgroundSpriteID;

            public InformationWindow(string headText, string annotationText, int backgroundSpriteID)
            {
                HeadText = headText;
                AnnotationText = annotationText;
                BackgroundSpriteID = backgroundSpriteID;
            }
        }

        public SpecialEventItem AdvancedParameter(int eventID, int eventPrefix, int sceneID, string lootName, Gift eventGift)
        {
            EventID = eventID;
            EventPrefix = eventPrefix;
            SceneID = sceneID;
            LootName = lootName;
            giftCached = eventGift;
            return this;
        }


        /// <summary>
        /// Set event completed by calling OnEventCompleted
        /// </summary>
        public virtual void SetEventCompleted()
        {
            // OnEventCompleted must be set through SetCompletedAction first. A null delegate
            // throws here before the stored data is cleared.
            OnEventCompleted(this);
            setEventCompleted();
        }

        /// <summary>
        /// Set Loot as foundedCalulate
        /// </summary>
        /// <param name="positionOfLoot"></param>
        public virtual void SetLootFounded(Vector3 positionOfLoot)
        {
            if (specialLootsID == null)
                loadFoundedSpecialLoots();

            string lootID = getLootID(positionOfLoot);
            // Duplicate positions are ignored, and the data is saved only when a new loot is
            // added.
            if (!specialLootsID.ContainsKey(lootID))
            {
                specialLootsID.Add(lootID, true);
                saveFoundedSpecialLoots();

                // Only the loot that meets the goal gives the gift, so a loot already recorded or
                // one past the goal gives it no more. A goal not set (-1) is met by the first loot.
                if (specialLootsID.Count == Math.Max(SpecialLootNeeded, 1))
                    giveEventGift();
            }
        }

        public bool LootWasFounded(Vector3 positionOfLoot)
        {
            if (specialLootsID == null)
                loadFoundedSpecialLoots();

            string lootID = getLootID(positionOfLoot);
            return specialLootsID.ContainsKey(lootID);
        }

        public virtual void UpdateEventInfo()
        {

        }

        public virtual bool GiftAvailable()
        {
            return false;
        }

        protected virtual void loadFoundedSpecialLoots()
        {
            specialLootsID = CoreDataLoader.GetLootsByEventName(EventName);
        }

        protected virtual void saveFoundedSpecialLoots()
        {
            CoreDataSaver.SetLootsByEventName(EventName, specialLootsID);
        }

        protected virtual void giveEventGift()
        {
            if (EventGift != null)
                EventGift.GiveGift();

            // The event is marked completed whether or not there is a gift.
            setEventCompleted();
        }

        protected virtual string getLootID(Vector3 postionOfLoot)
        {
            // Each axis is rounded up, so (1.2, 0, -0.5) gives "2/0/0". Positions in the same unit
            // cell share one ID and count as one loot.
            return Mathf.CeilToInt(postionOfLoot.x) + "/" + Mathf.CeilToInt(postionOfLoot.y) + "/" + Mathf.CeilToInt(postionOfLoot.z);
        }
        void setEventCompleted()
        {
            //clean up useless global data 
            PlayerPrefs.DeleteKey("SpecialEvent_" + EventName);

            // remember eventName as completed at CoreDataBase
            CoreDataSaver.SetCompletedEvent(EventName);
        }



    }

}
