namespace raksha
{
	/// <summary>
	/// Marks a record whose subclasses are told apart by a subtype key and read through its static
	/// ReadAndCreate.
	/// </summary>
	public interface DerivedRakshaItem
	{
	}
}
