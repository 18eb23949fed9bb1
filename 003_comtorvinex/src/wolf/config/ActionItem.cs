using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An action a prompt runs when it is closed. Nothing reads its fields,
	/// so every key is skipped.
	/// </summary>
	public class ActionItem : RakshaItem
	{
		public ActionItem()
		{
		}

		public ActionItem(RakshaRoot root) : base(root)
		{
		}
	}
}
