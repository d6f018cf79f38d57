/*
 * Two shared static string-to-integer dictionaries, declared without initializers.
 */
using System.Collections.Generic;

internal static class IndexTables
{
	public static Dictionary<string, int> NameIndex;

	public static Dictionary<string, int> AltNameIndex;
}
