namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Invite delegate.
    /// </summary>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
