/*
 * Per-platform factory for the native platform configuration and for a token client, which takes a
 * reset flag.
 */
namespace GooglePlayGames
{
    using UnityEngine;
    using GooglePlayGames.Native.PInvoke;

    internal interface IClientImpl {
        Native.PInvoke.PlatformConfiguration CreatePlatformConfiguration();
        TokenClient CreateTokenClient(bool reset);
    };
}
