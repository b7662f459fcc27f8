/*
 * Callback shape for reporting a progress value for an id, with a boolean result callback.
 */
namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    internal delegate void ReportProgress(
        string id,
        double progress,
        System.Action<bool> callback);
}
