// Stand-in for the Heyzap SDK's HZVideoAd: fetch makes a video ad available for a tag, show uses it up.
using System.Collections.Generic;

public static class HZVideoAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	static HZVideoAd() { UnityEngine.Host.Resetting += fetched.Clear; }

	public static void fetch(string tag) { fetched.Add(tag); }
	public static bool isAvailable(string tag) { return fetched.Contains(tag); }
	public static void show(string tag) { fetched.Remove(tag); }
}
