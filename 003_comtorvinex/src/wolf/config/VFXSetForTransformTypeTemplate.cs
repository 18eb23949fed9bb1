using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop's effects for one transform type. The files in the build read none of its fields yet, so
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
