using com.torvinex.wolf.liveconfig;
using raksha;

/// <summary>
/// The live config's handle (see ConfigHandle).
/// </summary>
public class LiveConfigHandle : ConfigHandle<LiveConfig>
{
	public LiveConfigHandle(RakshaRoot root) : base(root)
	{
	}

	/// <summary>
	/// The first live points event running at the server's time; null when none is, or no live
	/// config is loaded.
	/// </summary>
	public PointsEvent GetCurrentVisiblePointsEvent()
	{
		if (Data == null)
		{
			return null;
		}
		ulong now = (ulong)ServerTime.Instance.GetCurrentTimestamp();
		return ArrayUtils.Find(Data.pointsEvents, e => e.liveStatus == LiveStatus.Live && e.startTime <= now && now < e.endTime);
	}
}
