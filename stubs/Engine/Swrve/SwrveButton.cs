// Stand-in for the Swrve SDK's SwrveButton (in-app message data); the game's code only names it.
namespace Swrve.Messaging
{
	public class SwrveButton
	{
	}
}
