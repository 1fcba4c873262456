// Stand-in for the PlayerPrefsX helper script (extra PlayerPrefs types): stores an int array as
// comma separated text through PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		if (intArray == null)
			intArray = new int[0];
		string[] parts = new string[intArray.Length];
		for (int i = 0; i < intArray.Length; i++)
			parts[i] = intArray[i].ToString(CultureInfo.InvariantCulture);
		PlayerPrefs.SetString(key, string.Join(",", parts));
		return true;
	}

	public static int[] GetIntArray(string key)
	{
		string text = PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : "";
		if (string.IsNullOrEmpty(text))
			return new int[0];
		string[] parts = text.Split(',');
		int[] result = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++)
			int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
		return result;
	}
}
