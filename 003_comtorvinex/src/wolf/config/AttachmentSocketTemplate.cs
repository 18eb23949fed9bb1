using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An attachment on a socket of an entity's model. The files in the build read none of its
	/// fields yet, so every key is skipped.
	/// </summary>
	public class AttachmentSocketTemplate : RakshaItem
	{
		public AttachmentSocketTemplate()
		{
		}

		public AttachmentSocketTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
