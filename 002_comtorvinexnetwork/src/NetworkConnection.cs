/*
 * Sends byte payloads to one gateway and hands the replies back on the thread that calls Update.
 * Send marks the connection as connecting and starts Post on the thread pool. Post builds the URL,
 * tries the POST up to retryCount + 1 times with a per-call timeout, and puts the finished call on
 * the done queue under its lock. Update drains that queue, sets State from each reply and calls
 * the listener of each call that was not cancelled.
 */
namespace com.torvinex.network
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using com.torvinex.network.proto;

    /// <summary>
    /// The connection to the gateway: each call's bytes are posted over HTTP(S) to the configured
    /// host and port off the main thread, tried again as the configuration says, and its response
    /// is handed to its listener by Update on the caller's thread.
    /// </summary>
    public class NetworkConnection : ConnectionInfo
    {
        /// <summary>
        /// Every connection shares this client; its own timeout is infinite, so the per-call
        /// CancellationTokenSource in Post is the only limit on a request.
        /// </summary>
        private static readonly HttpClient http = new HttpClient() { Timeout = Timeout.InfiniteTimeSpan };
        private readonly NetworkConfiguration config;
        /// <summary>
        /// Pool threads add to this queue in Post and Update takes from it, so every access goes
        /// through lock(done).
        /// </summary>
        private readonly Queue<NetworkCall> done = new Queue<NetworkCall>();
        private NetworkState state = NetworkState.NotConnected;

        public NetworkConnection(NetworkConfiguration config)
        {
            this.config = config;
        }

        public DateTime LastSendTime { get; private set; }
        public DateTime LastReceiveTime { get; private set; }
        public NetworkState State { get { return state; } }

        public INetworkCall Send(byte[] data, INetworkResponseListener listener)
        {
            var call = new NetworkCall(data, listener);
            if (state == NetworkState.NotConnected)
            {
                // Only the first send after a disconnect changes state here; Update later sets it
                // to Connected or NotConnected.
                state = NetworkState.Connecting;
            }
            Task.Run(() => Post(call));
            return call;
        }

        private async Task Post(NetworkCall call)
        {
            string url = (config.useSsl ? "https://" : "http://") + config.host + ":" + config.port + "/";
            var response = new NetworkResponse() { status = GatewayStatus.GW_NO_HTTP_RESPONSE };
            // With retryCount 2 this tries at attempts 0, 1 and 2, which is three POSTs, waiting
            // retryWaitTime seconds before the second and third. A cancelled call stops before its
            // next try, and a call cancelled before its first try still reaches the queue with
            // GW_NO_HTTP_RESPONSE.
            for (int attempt = 0; attempt <= config.retryCount && call.Status != NetworkCallStatus.Cancelled; attempt++)
            {
                if (attempt > 0)
                {
                    await Task.Delay(TimeSpan.FromSeconds(config.retryWaitTime));
                }
                try
                {
                    call.Status = NetworkCallStatus.Sent;
                    LastSendTime = DateTime.UtcNow;
                    Log(false, "POST " + url + " (" + call.data.Length + " bytes)");
                    using (var timeout = new CancellationTokenSource(call.listener.TimeoutMilliseconds))
                    using (var reply = await http.PostAsync(url, new ByteArrayContent(call.data), timeout.Token))
                    {
                        response.data = await reply.Content.ReadAsByteArrayAsync();
                        // Any HTTP reply ends the loop, an error status included; only timeouts
                        // and HttpRequestException lead to another try.
                        response.status = reply.IsSuccessStatusCode ? GatewayStatus.GW_OK : GatewayStatus.GW_ERROR;
                        LastReceiveTime = DateTime.UtcNow;
                        break;
                    }
                }
                catch (OperationCanceledException)
                {
                    Log(true, "timed out: " + url);
                }
                catch (HttpRequestException e)
                {
                    Log(true, e.Message);
                }
            }
            // If every try failed, status still holds its starting value, GW_NO_HTTP_RESPONSE.
            call.response = response;
            lock (done)
            {
                done.Enqueue(call);
            }
        }

        /// <summary>
        /// Hands the finished calls to their listeners; call it once a frame.
        /// </summary>
        public void Update()
        {
            while (true)
            {
                NetworkCall call;
                lock (done)
                {
                    if (done.Count == 0) return;
                    call = done.Dequeue();
                }
                // Every dequeued call sets State, cancelled calls too: no HTTP reply means
                // NotConnected, and any reply, even GW_ERROR, means Connected.
                state = call.response.status == GatewayStatus.GW_NO_HTTP_RESPONSE ? NetworkState.NotConnected : NetworkState.Connected;
                if (call.Status == NetworkCallStatus.Cancelled)
                {
                    continue;
                }
                call.Status = NetworkCallStatus.Received;
                // The listener runs outside the lock, and calls are delivered in the order they
                // finished, not the order they were sent.
                call.listener.OnNetworkResponse(call.response);
            }
        }

        private void Log(bool error, string message)
        {
            if (config.logger == null) return;
            if (error) config.logger.LogNetworkError(message);
            else config.logger.LogNetwork(message);
        }
    }
}
