using System.Collections.Generic;

/// <summary>
/// Visits each item of a list; a null list is taken as empty.
/// </summary>
public static class GetBundlesVisitorExtensions
{
	public static void VisitList<T>(this IGetBundlesVisitor<T> visitor, IEnumerable<T> items)
	{
		if (items != null)
		{
			foreach (T item in items)
			{
				visitor.Visit(item);
			}
		}
	}
}
