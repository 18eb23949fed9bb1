/*
 * Notified when the network connection is established or lost.
 */
namespace com.torvinex.network
{
    public interface NetworkListener
    {
        void OnNetworkConnected();
        void OnNetworkDisconnected();
    }
}
