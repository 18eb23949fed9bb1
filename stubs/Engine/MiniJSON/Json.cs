// Stand-in for the MiniJSON library: its namespace and Json class, which the game names in a using
// directive but calls nothing of. Not the library.
namespace MiniJSON
{
	public static class Json
	{
	}
}
