namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// Event visibility.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// Event is hidden.
        /// </summary>
        Hidden = 1,

        /// <summary>
        /// Event is shown.
        /// </summary>
        Revealed = 2,
    }
}
