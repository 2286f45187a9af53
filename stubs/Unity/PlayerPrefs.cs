// Stands in for UnityEngine.PlayerPrefs: a key-value file (UnityPlayerPrefs.txt) in the folder named
// by the environment variable GAME_SAVE_DIR, else LocalApplicationData/SniperShooter. Read at first
// use, written by Save. Reload() (an extra for the host and tests) drops the in-memory copy so the
// next read loads the file again, as a restarted game would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class PlayerPrefs
	{
		static Dictionary<string, string> data;

		static string FilePath
		{
			get {
				string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
				if (string.IsNullOrEmpty(dir))
					dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SniperShooter");
				return Path.Combine(dir, "UnityPlayerPrefs.txt");
			}
		}

		// One line per key: key TAB value, with \ TAB and newlines escaped.
		static Dictionary<string, string> Data
		{
			get {
				if (data != null)
					return data;
				data = new Dictionary<string, string>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						int tab = line.IndexOf('\t');
						if (tab > 0)
							data[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
					}
				return data;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 == s.Length) {
					b.Append(s[i]);
					continue;
				}
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}

		public static string GetString(string key, string defaultValue) { string v; return Data.TryGetValue(key, out v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Data[key] = value ?? ""; }

		public static void Save()
		{
			var b = new StringBuilder();
			foreach (var kv in Data)
				b.Append(Escape(kv.Key)).Append('\t').Append(Escape(kv.Value)).Append('\n');
			Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
			File.WriteAllText(FilePath, b.ToString());
		}

		public static void Reload() { data = null; }
	}
}
