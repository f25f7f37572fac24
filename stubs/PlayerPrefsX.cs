// Working replacement for PlayerPrefsX, the community script that keeps arrays in PlayerPrefs: each
// array is one comma-separated string; a missing key gives an empty array.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX {
	static void Set<T> (string key, T[] values) => PlayerPrefs.SetString(key, string.Join(",", values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture))));

	static T[] Get<T> (string key, Func<string, T> parse) {
		string saved = PlayerPrefs.GetString(key, "");
		return saved == "" ? new T[0] : saved.Split(',').Select(parse).ToArray();
	}

	public static void SetIntArray (string key, int[] values) => Set(key, values);
	public static void SetFloatArray (string key, float[] values) => Set(key, values);
	public static void SetBoolArray (string key, bool[] values) => Set(key, values);
	public static int[] GetIntArray (string key) => Get(key, s => int.Parse(s, CultureInfo.InvariantCulture));
	public static float[] GetFloatArray (string key) => Get(key, s => float.Parse(s, CultureInfo.InvariantCulture));
	public static bool[] GetBoolArray (string key) => Get(key, bool.Parse);
}
