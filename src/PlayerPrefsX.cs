// PlayerPrefs with typed values, each stored as text scrambled with the device's private key.
using System;
using System.Text;
using UnityEngine;

public static class PlayerPrefsX
{
	public const string LOGIN_MODE = "LOGIN_MODE";
	public const string USER_NAME = "USER_NAME";
	public const string USER_PASSWORD = "USER_PASSWORD";
	public const string TERM_OF_SERVICE = "TERM_OF_SERVICE";
	public const string SELECTED_SERVER_NAME = "SELECTED_SERVER_NAME";
	public const string AUTO_GENERATE_USERNAME = "AUTO_GENERATE_USERNAME";

	/// <summary>
	/// Scramble XORs only while this holds at least one byte; otherwise values are stored as plain
	/// Base64 of their UTF-8 text.
	/// </summary>
	static string privateKey = "";

	/// <summary>
	/// After a key change, values written earlier read back as different text, not as the default.
	/// </summary>
	public static void SetPrivateKey(string key)
	{
		privateKey = key ?? "";
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, Convert.ToBase64String(Scramble(Encoding.UTF8.GetBytes(value ?? ""))));
	}

	public static string GetString(string key, string defaultValue)
	{
		// Passing null as the fallback tells a missing key apart from a stored empty string.
		string stored = PlayerPrefs.GetString(key, null);
		if (stored == null) return defaultValue;
		// Stored text that is not Base64 gives the default.
		try { return Encoding.UTF8.GetString(Scramble(Convert.FromBase64String(stored))); }
		catch (FormatException) { return defaultValue; }
	}

	public static void SetInt(string key, int value) { SetString(key, value.ToString()); }

	public static int GetInt(string key, int defaultValue)
	{
		int value;
		return int.TryParse(GetString(key, null), out value) ? value : defaultValue;
	}

	public static void SetBool(string key, bool value) { SetInt(key, value ? 1 : 0); }

	public static bool GetBool(string key, bool defaultValue)
	{
		// Any stored number other than 1 reads as false.
		return GetInt(key, defaultValue ? 1 : 0) == 1;
	}

	/// <summary>
	/// XORs in place with the key repeated, so one call both scrambles and restores: with key bytes
	/// k0 k1, data d0 d1 d2 becomes d0^k0 d1^k1 d2^k0.
	/// </summary>
	static byte[] Scramble(byte[] data)
	{
		byte[] keyBytes = Encoding.UTF8.GetBytes(privateKey);
		if (keyBytes.Length > 0)
			for (int i = 0; i < data.Length; i++) data[i] ^= keyBytes[i % keyBytes.Length];
		return data;
	}
}
