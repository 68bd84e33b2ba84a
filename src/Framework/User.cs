using System;
using System.Collections.Generic;
using System.IO;

namespace Framework
{
	/// <summary>
	/// The user's saved options: one key/value settings file in the user's application-data folder,
	/// one "key=value" line each. An option that was never saved reads as the caller's default.
	/// </summary>
	internal static class User
	{
		private static Dictionary<string, string> values;

		internal static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), App.ProductName, "settings.txt");

		/// <summary>Reads the settings file again, dropping what was read before.</summary>
		internal static void Load()
		{
			values = new Dictionary<string, string>();
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				int separator = line.IndexOf('=');
				if (separator > 0)
					values[line.Substring(0, separator)] = line.Substring(separator + 1);
			}
		}

		private static void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(FilePath, lines);
		}

		private static bool TryGet(string key, out string value)
		{
			if (values == null)
				Load();
			return values.TryGetValue(key, out value);
		}

		internal static string GetOption(string key, string defaultValue)
		{
			return TryGet(key, out string value) ? value : defaultValue;
		}

		internal static bool GetOption(string key, bool defaultValue)
		{
			return TryGet(key, out string value) && bool.TryParse(value, out bool result) ? result : defaultValue;
		}

		internal static int GetOption(string key, int defaultValue)
		{
			return TryGet(key, out string value) && int.TryParse(value, out int result) ? result : defaultValue;
		}

		/// <summary>Enum options are stored by name; a stored name the dictionary lacks reads as the default.</summary>
		internal static T GetEnumOption<T>(string key, string defaultName, Dictionary<string, T> valuesByName)
		{
			if (TryGet(key, out string name) && valuesByName.TryGetValue(name, out T value))
				return value;
			return valuesByName[defaultName];
		}

		internal static void SetOption(string key, object value)
		{
			if (values == null)
				Load();
			values[key] = value.ToString();
			Save();
		}

		internal static void SetEnumOption<T>(string key, T value)
		{
			SetOption(key, value.ToString());
		}

		internal static void ResetOption(string key)
		{
			if (values == null)
				Load();
			if (values.Remove(key))
				Save();
		}
	}
}
