namespace Com.Google.Android.Gms.Common.Api
{
    /// <summary>
    /// Base interface for the result of an asynchronous operation. Provides common values and utility methods for their
    /// results.
    /// </summary>
    /// <remarks>
    /// For more information about asynchronous programming,
    /// see <a href="http://developer.android.com/training/basics/network-ops/connecting.html">Making Network Operations</a>.
    /// </remarks>
    public interface Result
    {
        /// <summary>
        /// Returns a <see cref="Status"/> instance describing the high level status of an operation. Clients should check
        /// the result of <see cref="Com.Google.Android.Gms.Common.Api.Status.Success()"/> before attempting to consume the result.
        /// </summary>
        /// <returns>
        /// A <see cref="Status"/> instance that describes the high level status of the operation.
        /// </returns>
        /// <remarks>
        /// A <see cref="Com.Google.Android.Gms.Common.Api.Status.Success()"/> response does not necessarily mean that the
        /// operation was successful, just that it was <i>completed</i>... development errors,
        /// configuration errors or network conditions could still mean that the result is not what
        /// the client expected.
        /// </remarks>
        Status getStatus();
    }
}
