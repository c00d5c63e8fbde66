/*
 * Loads key=value settings from one file into memory once, in the constructor, under the MEKM3
 * folder of the user's application data. Get answers from memory, and Set updates memory and then
 * rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace MekmGlobals
{
	/// <summary>
	/// A plain file of key=value lines in the user's application-data folder.
	/// </summary>
	internal class SettingsFile
	{
		private string path;
		private Dictionary<string, string> values;

		public SettingsFile(string fileName)
		{
			path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MEKM3", fileName);
			values = Read(path);
		}

		/// <summary>
		/// The key=value lines of a file; none if it does not exist.
		/// </summary>
		public static Dictionary<string, string> Read(string path)
		{
			Dictionary<string, string> pairs = new Dictionary<string, string>();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					// Only the first '=' splits, so "a=b=c" gives key "a" and value "b=c".
					int eq = line.IndexOf('=');
					// Lines without '=' or with an empty key ("=x") are skipped.
					if (eq > 0)
					{
						// A later line with the same key replaces the earlier one.
						pairs[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
			}
			return pairs;
		}

		public string Get(string key, string defaultValue)
		{
			lock (values)
			{
				string value;
				return values.TryGetValue(key, out value) ? value : defaultValue;
			}
		}

		public void Set(string key, string value)
		{
			// Locking the shared dictionary keeps a rewrite from interleaving with other Get or
			// Set calls.
			lock (values)
			{
				values[key] = value;
				List<string> lines = new List<string>();
				foreach (KeyValuePair<string, string> pair in values)
				{
					lines.Add(pair.Key + "=" + pair.Value);
				}
				// Needed before the first save, when the MEKM3 folder may not exist yet.
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				File.WriteAllLines(path, lines);
			}
		}
	}
}
