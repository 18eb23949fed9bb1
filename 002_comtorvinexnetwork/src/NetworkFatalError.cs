/*
 * Callback signature for fatal network errors, receiving the error category.
 */
namespace com.torvinex.network
{
    public delegate void NetworkFatalError(NetworkErrorType errorType);
}
