using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop's effects for one transform type. Nothing reads its fields, so
	/// every key is skipped.
	/// </summary>
	public class VFXSetForTransformTypeTemplate : RakshaItem
	{
		public VFXSetForTransformTypeTemplate()
		{
		}

		public VFXSetForTransformTypeTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
