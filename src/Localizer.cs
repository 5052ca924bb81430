using System.Globalization;

/// <summary>
/// Stand-in for the program's hidden string table, which the source does not hold. Each id is
/// returned as its own decimal text, so labels, titles, messages and resource names are numbers.
/// </summary>
public static class Localizer
{
	public static string gl(int id)
	{
		return GetString(id);
	}

	public static string GetString(int id)
	{
		return id.ToString(CultureInfo.InvariantCulture);
	}
}
