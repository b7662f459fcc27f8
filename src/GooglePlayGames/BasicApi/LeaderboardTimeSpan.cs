namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the time span to select scores for.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// The daily time span.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// The weekly time span.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time.
        /// </summary>
        AllTime = 3,
    }
}
