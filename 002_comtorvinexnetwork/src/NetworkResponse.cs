namespace com.torvinex.network
{
    using com.torvinex.network.proto;

    /// <summary>
    /// The gateway's answer to one call: its status and, when GW_OK, the response bytes.
    /// </summary>
    public class NetworkResponse
    {
        public GatewayStatus status;
        public byte[] data;
    }
}
