/*
 * Receives a network response and supplies a timeout in milliseconds.
 */
namespace com.torvinex.network
{
    public interface INetworkResponseListener
    {
        void OnNetworkResponse(NetworkResponse response);
        int TimeoutMilliseconds { get; }
    }
}
