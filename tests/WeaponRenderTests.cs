using System.Linq;
using App.Text;
using UnityEngine;
using Xunit;

public class WeaponRenderTests : PlayerTest
{
	static CandelaSSRR Effect(out Camera cam)
	{
		cam = Make<Camera>("Cam");
		return cam.gameObject.AddComponent<CandelaSSRR>();
	}

	[Fact]
	public void I01_WeaponFireRespectsIntervalAndBulletRayDamagesHealth()
	{
		new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		Weapon gun = Make<Weapon>("Gun");
		gun.transform.parent = new GameObject("Holder").transform;
		gun.FireInterval = 0.5f; gun.AlignHolder = false; gun.FireSounds = new AudioClip[0];
		gun.BulletPrefab = Host.Prefab("Bullet", typeof(GenericBullet));
		Health target = Make<Health>("Target", 0, 0, 10);
		target.gameObject.AddComponent<BoxCollider>();
		Rigidbody body = target.gameObject.AddComponent<Rigidbody>();
		// Gravity is off, so any +z velocity checked after the step can only come from the hit.
		body.useGravity = false;
		Host.Step();
		gun.ReloadRequested = true;
		Host.Step();
		gun.Fire();
		Assert.Equal(50, target.Hitpoints);
		GenericBullet bullet = Assert.Single(gun.GetComponentsInChildren<GenericBullet>());
		Assert.Same(target.transform, bullet.Hit.transform);
		Host.Step();
		Assert.True(body.velocity.z > 0f);
		// At 0.3 s the 0.5 s fire interval has not passed, so this shot is ignored and hitpoints
		// stay at 50.
		Host.Run(0.3f);
		gun.Fire();
		Assert.Equal(50, target.Hitpoints);
		// This brings the total to 0.5 s, so the interval allows the next shot.
		Host.Run(0.2f);
		gun.Fire();
		Host.Step();
		// A destroyed Unity object compares as false, so this checks that the second hit removed
		// the target.
		Assert.False(target.gameObject);
	}

	[Fact]
	public void J01_CandelaSSRRRendersMapsInForwardAndBlitsThreeTimes()
	{
		CandelaSSRR ssrr = Effect(out Camera cam);
		cam.renderingPath = RenderingPath.Forward;
		Camera helper = Player.objects.Single(g => g.name == "FlareReplacementCamera").GetComponent<Camera>();
		// The helper camera stays disabled and renders only when the effect calls it.
		Assert.False(helper.enabled);
		Host.Step();
		Assert.Equal(2, Camera.replacementRenders.Count(r => r.camera == helper && r.target.width == Screen.width));
		Assert.Same(Camera.replacementRenders[0].target, Shader.globals["_CandelaReflectionMap"]);
		Assert.Equal(DepthTextureMode.Depth | DepthTextureMode.DepthNormals, cam.depthTextureMode);
		Assert.Equal(3, Graphics.blits.Count);
		// The first blit writes the 1024-wide reflection texture. The second reads it, and the
		// third targets null, which is the screen.
		RenderTexture reflection = Graphics.blits[0].dest;
		Assert.Equal(1024, reflection.width);
		Assert.Same(reflection, Graphics.blits[1].source);
		Assert.Null(Graphics.blits[2].dest);
		Assert.Equal(ssrr.BlurRadius, Shader.globals["_RayStepSize"]);
		Host.Step();
		// With settings unchanged, the same reflection texture is reused across frames.
		Assert.Same(reflection, Graphics.blits[0].dest);
		ssrr.ReflectionWidth = 256;
		Host.Step();
		Assert.Equal(256, Graphics.blits[0].dest.width);
		// Changing the width releases the old texture.
		Assert.False(reflection);
		Material trace = Graphics.blits[0].mat;
		// Disabling the effect destroys the helper camera, its object, the trace material and the
		// render texture.
		ssrr.enabled = false;
		Assert.False(helper);
		Assert.False(helper.gameObject);
		Assert.False(trace);
		Assert.False(Graphics.blits[0].dest);
	}

	[Fact]
	public void J02_PinballGUIToggleSwitchesTheEffect()
	{
		CandelaSSRR ssrr = Effect(out Camera cam);
		Make<PinballGUI>("GUI").SsrrCamera = cam;
		Host.Step();
		Assert.Equal(3, Graphics.blits.Count);
		Host.ClickGUI(StringTable.GetString64());
		Host.Step();
		Assert.False(ssrr.enabled);
		Assert.Empty(Graphics.blits);
		Host.ClickGUI(StringTable.GetString64());
		Host.Step();
		Assert.True(ssrr.enabled);
		Assert.Equal(3, Graphics.blits.Count);
	}

	[Fact]
	public void J03_TurnTableGUICyclesMaterialsAndRootsAndSetsTheEffect()
	{
		CandelaSSRR ssrr = Effect(out Camera cam);
		TurnTableGUI gui = Make<TurnTableGUI>("GUI");
		gui.ViewCamera = cam;
		gui.TurntableObject = new GameObject("Table", typeof(MeshRenderer));
		Material[] mats = Enumerable.Range(0, 5).Select(i => new Material(Shader.Find("Standard")) { color = new Color(i / 10f, 0, 0, 0.5f) }).ToArray();
		gui.DefaultMaterial = mats[0]; gui.MaterialOne = mats[1]; gui.MaterialTwo = mats[2]; gui.MaterialThree = mats[3]; gui.MaterialFour = mats[4];
		GameObject[] roots = { new GameObject("A"), new GameObject("B"), new GameObject("C") };
		roots[1].SetActive(false); roots[2].SetActive(false);
		gui.SceneRootA = roots[0]; gui.SceneRootB = roots[1]; gui.SceneRootC = roots[2];
		Host.Step();
		Assert.True(ssrr.changeBackground);
		Host.ClickGUI(StringTable.GetString71());
		Host.ClickGUI(StringTable.GetString72());
		Host.SetGUISlider(2f);
		Host.Step();
		// Alpha is forced to 1. Red 0.1 identifies mats[1].
		Assert.Equal(new Color(0.1f, 0, 0, 1), gui.TurntableObject.GetComponent<Renderer>().material.color);
		Assert.Equal(new[] { false, true, false }, roots.Select(r => r.activeSelf));
		Assert.Equal(2f, ssrr.IorRatio);
		Assert.Equal(1, ssrr.grabRt);
		Host.ClickGUI(StringTable.GetString74());
		Host.ClickGUI(StringTable.GetString64());
		Host.Step();
		Assert.Equal(0, ssrr.grabRt);
		Assert.False(ssrr.enabled);
	}

	[Fact]
	public void J04_CombineMeshMergesChildMeshesAndHidesThem()
	{
		CombineMesh combiner = Make<CombineMesh>("Root");
		Mesh tri = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.right }, triangles = new[] { 0, 1, 2 } };
		GameObject[] parts = Enumerable.Range(0, 2).Select(i => new GameObject("Part" + i, typeof(MeshFilter))).ToArray();
		for (int i = 0; i < 2; i++)
		{
			parts[i].transform.parent = combiner.transform;
			parts[i].transform.position = new Vector3(i * 5, 0, 0);
			parts[i].GetComponent<MeshFilter>().sharedMesh = tri;
		}
		combiner.CombineChildMeshes();
		Mesh mesh = combiner.GetComponent<MeshFilter>().sharedMesh;
		// The second part sits at x 5, so its vertex Vector3.right is baked into world space as
		// (6, 0, 0).
		Near(new Vector3(6, 0, 0), mesh.vertices[5]);
		// The second triangle's indices are offset by its 3 vertices.
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, mesh.triangles);
		Assert.True(combiner.GetComponent<MeshRenderer>());
		Assert.All(parts, p => Assert.False(p.activeSelf));
		// A repeat combine runs with the children already inactive. It must leave the root active
		// and give the same vertices.
		combiner.CombineChildMeshes();
		Assert.True(combiner.gameObject.activeSelf);
		Near(new Vector3(6, 0, 0), combiner.GetComponent<MeshFilter>().sharedMesh.vertices[5]);
	}

	[Fact]
	public void J05_GizmoObjectDrawsItsCubeWithTheTRSMatrix()
	{
		GizmoObject gizmo = Make<GizmoObject>("Gizmo", 1, 2, 3);
		gizmo.transform.rotation = Quaternion.Euler(0, 90, 0);
		gizmo.GizmoSize = 2; gizmo.GizmoColor = Color.red;
		Player.Call(gizmo, "OnDrawGizmos", null);
		Near(new Vector3(1, 2, 1), Gizmos.matrix.MultiplyPoint3x4(Vector3.right));
		Assert.Equal(Color.red, Gizmos.color);
		Assert.Equal("cube " + Vector3.zero + " " + Vector3.one * 2f, Assert.Single(Gizmos.drawn));
	}
}
