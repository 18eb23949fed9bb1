using System.Globalization;

/// <summary>
/// Text helpers for numbers shown to the player.
/// </summary>
public static class StringUtils
{
	/// <summary>
	/// Groups thousands with commas: 1500 becomes "1,500".
	/// </summary>
	public static string AddCommasToNumber(int number)
	{
		return number.ToString("#,0", CultureInfo.InvariantCulture);
	}
}
