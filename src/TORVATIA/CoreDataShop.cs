using System;
using System.Collections.Generic;
using TORVATIA.DataItem;

namespace TORVATIA
{
    public static class CoreDataShop
    {
        /// <summary>
        /// The special events the game runs.
        /// </summary>
        public static readonly List<SpecialEventItem> SpecialEvents = new List<SpecialEventItem>
        {
            new SpecialEventItem().init("LostChristmasGifts", 1,
                                        new DateTime(DateTime.Now.Year, 12, 15),
                                        new DateTime(DateTime.Now.Year, 12, 31),
                                        TextPresets.Lost_christmas_gifts_hunt_has_begun)
        };

        /// <summary>
        /// The player now owns the equipment; one already owned adds nothing.
        /// </summary>
        public static void PurchaseEquipment(int equipmentID)
        {
            CoreDataSaver.AddToSavedList("PurchasedEquipment", equipmentID.ToString());
        }
    }
}
