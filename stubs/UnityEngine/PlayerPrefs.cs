// Stand-in for Unity's UnityEngine.PlayerPrefs, kept in the file named by PLAYERPREFS_FILE (default
// playerprefs.txt in the working folder), one "key<TAB>type<TAB>value" line a key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static Dictionary<string, (char type, string value)> s_Values;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, (char type, string value)> Values
		{
			get
			{
				if (s_Values == null)
				{
					s_Values = new Dictionary<string, (char, string)>();
					if (File.Exists(FilePath))
					{
						foreach (string[] line in File.ReadAllLines(FilePath).Select(line => line.Split('\t')))
						{
							s_Values[line[0]] = (line[1][0], line[2]);
						}
					}
				}
				return s_Values;
			}
		}

		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteKey(string key) => Values.Remove(key);

		public static void SetInt(string key, int value) => Values[key] = ('i', value.ToString(CultureInfo.InvariantCulture));
		public static void SetFloat(string key, float value) => Values[key] = ('f', value.ToString(CultureInfo.InvariantCulture));
		public static void SetString(string key, string value) => Values[key] = ('s', value);

		public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v.type == 'i' ? int.Parse(v.value, CultureInfo.InvariantCulture) : 0;
		public static float GetFloat(string key) => Values.TryGetValue(key, out var v) && v.type == 'f' ? float.Parse(v.value, CultureInfo.InvariantCulture) : 0f;
		public static string GetString(string key) => Values.TryGetValue(key, out var v) && v.type == 's' ? v.value : "";

		/// <summary>
		/// Values reach the file only here; Unity also writes them when the application quits.
		/// </summary>
		public static void Save()
		{
			File.WriteAllLines(FilePath, Values.Select(pair => pair.Key + "\t" + pair.Value.type + "\t" + pair.Value.value));
		}
	}
}
