using System;
using System.Collections.Generic;
using System.Linq;
using TORVATIA.DataItem;

namespace TORVATIA
{
    public static class GameEventsData
    {
        /// <summary>
        /// The game's events, by day of the month.
        /// </summary>
        private static readonly List<GameEvent> gameEvents = new List<GameEvent>
        {
            new GameEvent(7, TextPresets.Double_coins_today),
            new GameEvent(14, TextPresets.Free_repairs_today),
            new GameEvent(28, TextPresets.Rare_parts_sale_today)
        };

        public static readonly Dictionary<int, string> AllGameEventNotifications = gameEvents.ToDictionary(gameEvent => gameEvent.DayActivated, gameEvent => gameEvent.NotificationText);

        /// <summary>
        /// The next events after today in day order, running on into the next month.
        /// </summary>
        public static List<GameEvent> GetNextGameEvents(int count)
        {
            int today = DateTime.Now.Day;
            return gameEvents.OrderBy(gameEvent => gameEvent.DayActivated <= today ? gameEvent.DayActivated + 31 : gameEvent.DayActivated).Take(count).ToList();
        }
    }
}
