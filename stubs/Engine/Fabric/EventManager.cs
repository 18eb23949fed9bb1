// Stand-in for the Fabric audio library (no registry serves it): the game's files import its
// namespace; this build plays no sound, so nothing of it is called yet.
namespace Fabric
{
	public class EventManager
	{
	}
}
