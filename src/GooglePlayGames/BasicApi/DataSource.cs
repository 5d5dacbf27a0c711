/*
 * A two-value enum: read from the cache or the network, or from the network only.
 */
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.BasicApi
{
   public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
