// Stand-in for the Unity engine: placeholder, to be replaced by the animation part.
namespace UnityEngine
{
	public class Animator : Behaviour { internal static void UpdateIK() { } }
}
