/*
 * Stages a network call can report: queued, sent, received or cancelled.
 */
namespace com.torvinex.network
{
    public enum NetworkCallStatus
    {
        Queued,
        Sent,
        Received,
        Cancelled
    }
}
