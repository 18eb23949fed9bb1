/// <summary>
/// One mana particle, handed back to its animator when released.
/// </summary>
public class ManaElement
{
}
