/*
 * Takes network log messages as strings, with a separate method for errors.
 */
namespace com.torvinex.network
{
    public interface INetworkLoggable
    {
        void LogNetwork(string message);
        void LogNetworkError(string message);
    }
}
