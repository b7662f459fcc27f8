namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Specifies the source to use when fetching data.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the cache if available, otherwise fetch the
        /// data from the network.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Reads from the network.  If there is no network connectivity,
        /// an error is returned.
        /// </summary>
        ReadNetworkOnly
    }
}
