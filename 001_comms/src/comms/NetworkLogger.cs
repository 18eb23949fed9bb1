namespace comms
{
	using com.torvinex.network;

	/// <summary>
	/// Writes the network client's lines to the game's log, on the "network" channel.
	/// </summary>
	public class NetworkLogger : INetworkLoggable
	{
		public void LogNetwork(string message)
		{
			Logger.DebugCh("network", message);
		}

		public void LogNetworkError(string message)
		{
			Logger.WarnCh("network", message);
		}
	}
}
