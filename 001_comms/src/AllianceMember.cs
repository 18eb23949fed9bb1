using com.torvinex.wolf.model;

/// <summary>
/// A member of an alliance as the server lists it: the name shown and the player id (clide) that
/// gifts are sent to.
/// </summary>
public class AllianceMember
{
	private readonly AllianceMemberTO to;

	public AllianceMember(AllianceMemberTO to)
	{
		this.to = to;
	}

	public string Name { get { return to.name; } }

	public string Clide { get { return to.clide; } }
}
