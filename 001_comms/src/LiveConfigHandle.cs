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
}
