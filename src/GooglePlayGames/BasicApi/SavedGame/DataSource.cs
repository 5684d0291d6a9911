namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Choice of data source when opening or retrieving saved game data.  The tradeoff
    /// is between up to date data and low latency (but for cached data, information may
    /// be out of date).
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read cached data if available, or retrieve data from network. This setting
        /// will also increase speed and reduce data usage since the content
        /// of the saved game is only retrieved if it does not exist locally.  This setting
        /// will favor fast results over up-to-date data.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Get most up-to-date data from the network.  If no network connections are available
        /// this request will fail.  Choose this source if you are working with data that requires
        /// the latest information (eg in the case of racing games or leader boards). This setting
        /// will favor up-to-date data over fast results.
        /// </summary>
        ReadNetworkOnly
    }
}
