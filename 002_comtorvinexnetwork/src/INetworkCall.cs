/*
 * Lets callers read a network call's progress status or cancel it.
 */
namespace com.torvinex.network
{
    public interface INetworkCall
    {
        NetworkCallStatus Status { get; }

        void Cancel();
    }
}
