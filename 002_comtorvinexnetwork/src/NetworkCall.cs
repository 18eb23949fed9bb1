namespace com.torvinex.network
{
    /// <summary>
    /// One request on a NetworkConnection; a cancelled call's response is not handed on.
    /// </summary>
    public class NetworkCall : INetworkCall
    {
        internal readonly byte[] data;
        internal readonly INetworkResponseListener listener;
        internal NetworkResponse response;

        internal NetworkCall(byte[] data, INetworkResponseListener listener)
        {
            this.data = data;
            this.listener = listener;
        }

        public NetworkCallStatus Status { get; internal set; }

        public void Cancel()
        {
            Status = NetworkCallStatus.Cancelled;
        }
    }
}
