// Stand-in for the localisation script LanguageManager: it reads a language's file of `key=value` lines
// (src/MurderCritters/Assets/Resources/Languages/, copied beside the program) and gives its texts.
using System;
using System.Collections.Generic;
using System.IO;

public enum Language { Chinese, English, Espanol, Francais, Indonesian, Italiano, Korean }

public static class LanguageManager
{
	static readonly Dictionary<string, string> texts = new Dictionary<string, string>();

	public static void LoadLanguageFile(Language language)
	{
		texts.Clear();
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Languages", language + ".txt")))
		{
			int split = line.IndexOf('=');
			if (split > 0) texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
		}
	}

	// A key that the file does not hold shows as itself.
	public static string GetText(string key) => texts.TryGetValue(key, out string text) ? text : key;
}
