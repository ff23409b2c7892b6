/*
 * Holds the game's global state as static fields, and keeps the moon challenge's device reminder
 * in step with its saved timer. The reminder is scheduled for the time the timer has left, or
 * cancelled when the timer has run out or was never set.
 */
using TORVATIA.SDK;

namespace TORVATIA
{
    public static class CoreData
    {
        public enum GameState
        {
            Menu,
            Playing
        }

        public static GameState gameState;

        /// <summary>
        /// The free roulette spins the player holds.
        /// </summary>
        public static int SpinsAvailable;

        public static class GameModes
        {
            public static class Moon
            {
                public static class ChallengeData
                {
                    /// <summary>
                    /// The challenge reminder, scheduled while its timer runs and cancelled otherwise.
                    /// </summary>
                    public static void UpdateNotifiaction()
                    {
                        // An unset timer has 0 seconds left, so it counts as inactive and takes
                        // the cancel branch.
                        if (GlobalTimeCounter.AlarmIsActive("MoonChallengeTimer"))
                            NotificationManager.SetOnesNotification("MoonChallengeTimer", TextPresets.Get(TextPresets.Moon_challenge_awaiting_you), GlobalTimeCounter.GetLeftTime("MoonChallengeTimer"));
                        else
                            NotificationManager.CancelNotificationBuId("MoonChallengeTimer");
                    }
                }
            }
        }
    }
}
