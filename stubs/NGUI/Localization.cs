// Stand-in for NGUI's Localization: reads Resources/Localization.csv beside the program (header
// KEY,Language1,Language2...). A language with no column reads the first language's; a key that
// isn't there comes back as itself.
using System;
using System.Collections.Generic;
using System.IO;

public static class Localization
{
	public static string language;
	static string[] languages;
	static Dictionary<string, string[]> rows;

	public static string Get (string key)
	{
		if (rows == null)
		{
			rows = new Dictionary<string, string[]>();
			string[] lines = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.csv"));
			languages = lines[0].Split(',');
			for (int i = 1; i < lines.Length; i++)
			{
				string[] cells = lines[i].Split(',');
				rows[cells[0]] = cells;
			}
		}
		if (!rows.TryGetValue(key, out string[] row))
			return key;
		int column = Array.IndexOf(languages, language);
		return row[column > 0 ? column : 1];
	}
}
