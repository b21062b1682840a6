/*
 * Stores booleans in PlayerPrefs as the ints 1 and 0.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerPrefsX : MonoBehaviour
{
	public static void SetBool(String name, bool value)
	{
		PlayerPrefs.SetInt(name, (!value) ? 0 : 1);
	}

	public static bool GetBool(String name)
	{
		// Any stored value other than 1 reads as false, and so does a missing key, since it reads
		// as 0.
		return PlayerPrefs.GetInt(name) == 1;
	}

	public static bool GetBool(String name, bool defaultValue)
	{
		// The default is used only when the key is absent, not when a stored value is 0.
		return (!PlayerPrefs.HasKey(name)) ? defaultValue : GetBool(name);
	}
}
