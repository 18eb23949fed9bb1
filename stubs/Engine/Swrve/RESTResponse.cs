// Stand-in for the Swrve SDK's RESTResponse (a REST call's answer); the game's code only names it.
namespace Swrve.REST
{
	public class RESTResponse
	{
	}
}
