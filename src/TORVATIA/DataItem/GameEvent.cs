namespace TORVATIA.DataItem
{
    public class GameEvent
    {
        public int DayActivated;

        /// <summary>
        /// TextPresets key of the event's notification.
        /// </summary>
        public string NotificationText;

        public GameEvent(int dayActivated, string notificationText)
        {
            DayActivated = dayActivated;
            NotificationText = notificationText;
        }
    }
}
