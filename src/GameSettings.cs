/*
 * Holds a static name-to-object settings table shared across scenes. Every accessor first runs a
 * one-time setup that creates a root GameObject kept across scene loads.
 */
using System.Collections.Generic;
using App.Text;
using UnityEngine;

public class GameSettings : MonoBehaviour {
	public static GameObject PersistentRoot;
	
	public static bool Initialized = false;

	private static Dictionary<string, object> Settings = new Dictionary<string, object>();
	private static void initalize()
	{
		if (Initialized)
			return;
		
		Initialized = true;
	
		PersistentRoot = new GameObject(StringTable.GetString216());
		DontDestroyOnLoad(PersistentRoot);
	}
	
	public static void Set(string name, object value)
	{
		initalize();
		// Overwrites an existing key rather than throwing as Dictionary.Add would.
		if (Settings.ContainsKey(name))
			Settings[name] = value;
		else
			Settings.Add(name, value);
	}
	
	public static object Get(string name)
	{
		initalize();
		// A missing key returns null, indistinguishable from a stored null.
		if (!Settings.ContainsKey(name))
			return null;

		return Settings[name];
	}
	
	public static void Remove(string name)
	{
		initalize();
		if (!Settings.ContainsKey(name))
			return;
		
		Settings.Remove(name);
	}
}
