namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// A delegate representing the callback made when a real-time multiplayer session is
    /// being set up.
    /// </summary>
    /// <param name="invitation">The invitation object.</param>
    /// <param name="shouldAutoAccept">True if the library has determined that the multiplayer
    /// session should be accepted automatically. If that is not the case, it is the user's
    /// decision (typically via some UI) whether to accept or decline the invitation.</param>
    public delegate void InvitationReceivedDelegate(
        Invitation invitation,
        bool shouldAutoAccept);
}
