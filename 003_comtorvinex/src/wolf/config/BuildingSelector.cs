using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// Chooses the buildings an effect applies to. Nothing reads its fields,
	/// so every key is skipped.
	/// </summary>
	public class BuildingSelector : RakshaItem
	{
		public BuildingSelector()
		{
		}

		public BuildingSelector(RakshaRoot root) : base(root)
		{
		}
	}
}
