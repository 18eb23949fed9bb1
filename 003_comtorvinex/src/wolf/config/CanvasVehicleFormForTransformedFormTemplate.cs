using raksha;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// A troop's vehicle behaviour for one transformed form. The files in the build read none of its
	/// fields yet, so every key is skipped.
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
