namespace com.torvinex.wolf.commands
{
	using raksha;

	/// <summary>
	/// Answer to ReqGetCMS. The files in the build read none of its fields yet, so every key is skipped.
	/// </summary>
	public class RespGetCMS : ProtoItem
	{
		public RespGetCMS() : base()
		{
		}
	}
}
