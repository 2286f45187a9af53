// Stands in for PreviewLabs.PlayerPrefs: a file-backed key-value store. The file is read at first use
// and written by Flush. One entry a line: type (i, f, s, b), key, value, separated by tabs, escaped.
// Folder: env var GAME_SAVE_DIR, else LocalApplicationData/SniperShooter.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		public const string FileName = "PreviewLabsPlayerPrefs.txt";

		static Dictionary<string, object> prefs;
		static string path;

		static Dictionary<string, object> Prefs
		{
			get {
				if (prefs == null) Load();
				return prefs;
			}
		}

		// Drops the cache: the next access reads the file again (GAME_SAVE_DIR is read again too).
		public static void Reload()
		{
			prefs = null;
			path = null;
		}

		static void Load()
		{
			string dir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR");
			if (string.IsNullOrEmpty(dir))
				dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SniperShooter");
			path = Path.Combine(dir, FileName);
			prefs = new Dictionary<string, object>();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] p = line.Split('\t');
				if (p.Length != 3) continue;
				string key = Unescape(p[1]), v = Unescape(p[2]);
				switch (p[0]) {
				case "i": prefs[key] = int.Parse(v, CultureInfo.InvariantCulture); break;
				case "f": prefs[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
				case "b": prefs[key] = v == "1"; break;
				case "s": prefs[key] = v; break;
				}
			}
		}

		public static void Flush()
		{
			Dictionary<string, object> all = Prefs;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in all) {
				object o = kv.Value;
				string t = o is int ? "i" : o is float ? "f" : o is bool ? "b" : "s";
				string v = o is float ? ((float)o).ToString("R", CultureInfo.InvariantCulture)
					: o is bool ? ((bool)o ? "1" : "0")
					: Convert.ToString(o, CultureInfo.InvariantCulture);
				sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, sb.ToString());
		}

		static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		}

		static string Unescape(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) {
					c = s[++i];
					sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
				} else
					sb.Append(c);
			}
			return sb.ToString();
		}

		static T Get<T>(string key, T defaultValue)
		{
			object o;
			return Prefs.TryGetValue(key, out o) && o is T ? (T)o : defaultValue;
		}

		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static bool GetBool(string key, bool defaultValue) { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void SetBool(string key, bool value) { Prefs[key] = value; }
	}
}
