// Stand-in for the inspector-button attribute library (com.cyborgAssets.inspectorButtonPro), which
// the game imports: it marks methods the editor shows as buttons; there is no editor here.
namespace com.cyborgAssets.inspectorButtonPro
{
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public sealed class ProButton : System.Attribute
	{
	}
}
