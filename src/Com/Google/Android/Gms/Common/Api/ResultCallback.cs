namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Clients that wish to handle the result from a <see cref="PendingResult{R}"/> can implement this interface and register with
    /// <see cref="Com.Google.Android.Gms.Common.Api.PendingResult`1.setResultCallback(Com.Google.Android.Gms.Common.Api.ResultCallback{R})"/> method. The callback will run upon completion.
    /// After the callback has been run the <see cref="PendingResult{R}"/> object will be released.
    /// </summary>
    /// <typeparam name="R">a <see cref="Result"/> object</typeparam>
    /// <remarks>
    /// For more information about asynchronous programming,
    /// see <a href="http://developer.android.com/training/basics/network-ops/connecting.html">Making Network Operations</a>.
    /// </remarks>
    public interface ResultCallback<R> where R : Result
    {
        /// <summary>
        /// The method that will be run upon completion of the future. It will be run upon the
        /// thread provided in the constructor to <see cref="Com.Google.Android.Gms.Common.Api.PendingResult`1.setResultCallback(Com.Google.Android.Gms.Common.Api.ResultCallback{R})"/>.
        /// </summary>
        /// <param name="result">the <see cref="Result"/> object from the completion of the asynchronous operation</param>
        void onResult(R result);
    }
}
