/// <summary>
/// An asset bundle as the loader knows it: its name.
/// </summary>
public class BundleState
{
	public readonly string Name;

	public BundleState(string name)
	{
		Name = name;
	}
}
