namespace TORVATIA.MiniGame
{
    public static class MiniGames
    {
        /// <summary>
        /// The most free spins a player can hold.
        /// </summary>
        public const int MaxCountOfSpins = 3;
    }
}
