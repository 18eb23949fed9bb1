namespace Swrve.Messaging
{
	/// <summary>
	/// Implement this to receive notification of install button being clicked.
	/// </summary>
	public interface ISwrveInstallButtonListener
	{
		/// <summary>
		/// Called when an install button is pressed. This will just be the string you defined in the Swrve Composer for the dest of the button
		/// </summary>
		/// <returns><c>true</c> if you processed the URL, <c>false</c> if you want the SDK to process it.</returns>
		/// <param name="gameAppStoreUrl">Application store URL.</param>
		bool OnAction(string gameAppStoreUrl);
	}
}
