namespace Swrve.Messaging
{
	/// <summary>
	/// Receive call backs when custom buttons are pressed.
	/// </summary>
	public  interface ISwrveCustomButtonListener
	{
		/// <summary>
		/// Called when a custom button is pressed. This will just be the string you defined in the Swrve Composer
		/// </summary>
		/// <param name="customAction">The parameter as defined in Swrve Composer as the dest.</param>
		void OnAction(string customAction);
	}
}
