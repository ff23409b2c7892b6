/*
 * Reads an event's saved loot ids back from PlayerPrefs as a map in which every id gives true.
 */
using System.Collections.Generic;
using System.Linq;

namespace TORVATIA
{
    public static class CoreDataLoader
    {
        public static Dictionary<string, bool> GetLootsByEventName(string eventName)
        {
            return PlayerPrefsX.GetStringArray("SpecialEvent_" + eventName).ToDictionary(lootID => lootID, lootID => true);
        }
    }
}
