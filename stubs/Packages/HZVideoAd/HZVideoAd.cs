// Stand-in for the Heyzap SDK's HZVideoAd: fetch makes a video ad available for a tag, show uses it up
// and counts it for the host.
using System.Collections.Generic;

public static class HZVideoAd
{
	static readonly HashSet<string> fetched = new HashSet<string>();

	internal static int shown;

	static HZVideoAd() { UnityEngine.Host.Resetting += () => { fetched.Clear(); shown = 0; }; }

	public static void fetch(string tag) { fetched.Add(tag); }
	public static bool isAvailable(string tag) { return fetched.Contains(tag); }
	public static void show(string tag) { if (fetched.Remove(tag)) shown++; }
}
