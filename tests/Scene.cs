using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh player and builds what a scene would hold.</summary>
public abstract class PlayerTest : System.IDisposable
{
	protected PlayerTest() { Host.Reset(); }

	/// <summary>A script that throws is logged by the player loop, as Unity does; a test fails on it.</summary>
	public void Dispose() { Assert.DoesNotContain(Host.Logs, line => line.StartsWith("Error")); }

	protected static T Make<T>(string name = "Object", float x = 0, float y = 0, float z = 0) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go.AddComponent<T>();
	}

	protected static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.01f)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + " but was " + actual);
	}

	protected static void Near(Quaternion expected, Quaternion actual)
	{
		Near(expected * Vector3.forward, actual * Vector3.forward);
		Near(expected * Vector3.up, actual * Vector3.up);
	}
}
