// Stand-in for the Unity engine: placeholder, to be replaced by the IMGUI part.
namespace UnityEngine
{
	public static class GUI { internal static void BeginPass() { } internal static void EndPass() { } }
}
