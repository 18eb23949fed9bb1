/*
 * Connection progress: not connected, connecting, or connected.
 */
namespace com.torvinex.network
{
    public enum NetworkState
    {
        NotConnected,
        Connecting,
        Connected
    }
}
