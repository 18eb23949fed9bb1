using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// An attachment on a socket of an entity's model. Nothing reads its
	/// fields, so every key is skipped.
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
