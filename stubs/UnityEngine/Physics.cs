// Stand-in for the Unity engine: placeholder, to be replaced by the physics part.
namespace UnityEngine
{
	public static class Physics { internal static void Simulate(float deltaTime) { } }
}
