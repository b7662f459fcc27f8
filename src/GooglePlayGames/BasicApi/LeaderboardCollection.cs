namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The collection of leaderboard to use.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// The public leaderboard collection.  This is the
        /// collection used by default.
        /// </summary>
        Public = 1,

        /// <summary>
        /// The scores from the user's circles.
        /// </summary>
        Social = 2,
    }
}
