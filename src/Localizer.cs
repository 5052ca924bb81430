using System.Globalization;

/// <summary>
/// Stand-in for the program's hidden string table, which the source does not hold. Each id is
/// returned as its own decimal text, so labels, titles, messages and resource names are numbers.
/// The few ids the code uses in a set form get a blank of that form, which tells nothing of the
/// hidden text: the message-file pattern is every file, the save filters have the id as both
/// their description and their pattern, and the unique-name format joins name, separator,
/// number and extension.
/// </summary>
public static class Localizer
{
	public static string gl(int id)
	{
		return GetString(id);
	}

	public static string GetString(int id)
	{
		string text = id.ToString(CultureInfo.InvariantCulture);
		switch (id)
		{
			case 1650490949:
				return "*";
			case 1650487556:
			case 1650487979:
			case 1650487962:
			case 1650487951:
			case 1650487592:
				return text + "|" + text;
			case 1650488109:
				return "{0}{3}{1}{2}";
			default:
				return text;
		}
	}
}
