/*
 * Supplies the account email, an access token, an ID token delivered asynchronously for a server
 * client id, and a rationale text.
 */
namespace GooglePlayGames
{
    using System;
    using GooglePlayGames.Native.PInvoke;

    internal interface TokenClient
    {
        string GetEmail();

        string GetAccessToken();

        void GetIdToken(string serverClientId, System.Action<string> idTokenCallback);

        void SetRationale(string rationale);
    }
}
