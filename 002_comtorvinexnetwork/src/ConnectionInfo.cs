/*
 * Exposes a connection's current state and its latest send and receive times.
 */
namespace com.torvinex.network
{
    using System;

    public interface ConnectionInfo
    {
        DateTime LastSendTime { get; }
        DateTime LastReceiveTime { get; }
        NetworkState State { get; }
    }
}
