// Hidden strings of the part: the string table that held its text is not in the project. This
// placeholder answers each entry with "#" + its number; nothing is decoded.
internal static class StringTable
{
	public static string GetString(int id)
	{
		return "#" + id;
	}
}
