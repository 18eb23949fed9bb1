namespace com.torvinex.network
{
    /// <summary>
    /// Where and how a connection reaches the game's gateway: a failed send is tried again
    /// retryCount times, retryWaitTime seconds apart.
    /// </summary>
    public class NetworkConfiguration
    {
        public string host;
        public int port;
        public bool useSsl;
        public int retryCount = 3;
        public float retryWaitTime = 1f;
        public INetworkLoggable logger;
    }
}
