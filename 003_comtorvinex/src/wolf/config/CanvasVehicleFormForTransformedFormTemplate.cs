using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop's vehicle behaviour for one transformed form. Nothing reads its
	/// fields, so every key is skipped.
	/// </summary>
	public class CanvasVehicleFormForTransformedFormTemplate : RakshaItem
	{
		public CanvasVehicleFormForTransformedFormTemplate()
		{
		}

		public CanvasVehicleFormForTransformedFormTemplate(RakshaRoot root) : base(root)
		{
		}
	}
}
