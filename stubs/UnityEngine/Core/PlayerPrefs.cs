// Stand-in for UnityEngine.PlayerPrefs (Unity engine): typed values kept as JSON in persistentDataPath/PlayerPrefs.txt,
// read when first needed and written on every change.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		// Each value is stored with its kind: "i:3", "f:0.5", "s:text".
		static Dictionary<string, string> prefs;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Prefs
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
				return prefs;
			}
		}

		static string Get(string key, string kind)
		{
			return Prefs.TryGetValue(key, out string v) && v.StartsWith(kind) ? v.Substring(kind.Length) : null;
		}

		static void Put(string key, string value)
		{
			Prefs[key] = value;
			// Every change is written to the file at once, unlike Unity, which writes preferences
			// to disk only on quit or an explicit Save.
			Save();
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string v = Get(key, "i:");
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			string v = Get(key, "f:");
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}

		public static string GetString(string key, string defaultValue = "") { return Get(key, "s:") ?? defaultValue; }

		public static void SetInt(string key, int value) { Put(key, "i:" + value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Put(key, "f:" + value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Put(key, "s:" + value); }
		public static bool HasKey(string key) { return Prefs.ContainsKey(key); }

		public static void DeleteKey(string key)
		{
			Prefs.Remove(key);
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs)); }

		internal static void Forget() { prefs = null; }
	}
}
