/*
 * Stores booleans in PlayerPrefs as the integers 1 and 0, and reads them back with an optional
 * default for keys never written.
 */
using UnityEngine;

public class PlayerPrefsX
{
	public static void SetBool(string name, bool booleanValue)
	{
		PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
	}
	
	
	public static bool GetBool(string name)
	{
		// Only a stored 1 reads as true, and a missing key reads as 0, so it returns false.
		return PlayerPrefs.GetInt(name) == 1 ? true : false;
	}
	
	
	public static bool GetBool(string name, bool defaultValue)
	{
		if(PlayerPrefs.HasKey(name))
		{
			return GetBool(name);
		}
		return defaultValue;
	}
}
