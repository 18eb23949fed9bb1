/*
 * Categories of network failure: unknown, disconnect, timeout or decode error.
 */
namespace com.torvinex.network
{
    public enum NetworkErrorType
    {
        UNKNOWN,
        DISCONNECT,
        TIMEOUT,
        DECODE
    }
}
