using UnityEngine;

namespace TORVATIA
{
    /// <summary>
    /// The Halloween tournament's client.
    /// </summary>
    public class HalloweenActivityManager : MonoBehaviour
    {
        public static HalloweenActivityManager Instance { get; private set; }

        /// <summary>
        /// The tournament server's last answer, null until there is one.
        /// </summary>
        public TournamentData HalloweenTournamentData;

        void Awake()
        {
            Instance = this;
        }

        public class TournamentData
        {
            /// <summary>
            /// The player's place, null when the player has none.
            /// </summary>
            public PlayerPosition Position_My;
        }

        public class PlayerPosition
        {
            public int Position;
        }
    }
}
