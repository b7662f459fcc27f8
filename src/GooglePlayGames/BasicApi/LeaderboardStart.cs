namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Where to start listing scores relative to.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// Select the top scores for the leaderboard.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// Where to start listing scores relative to the
        /// current player's score.  Not yet supported in
        /// real-time gameplay.
        /// </summary>
        PlayerCentered = 2,
    }
}
