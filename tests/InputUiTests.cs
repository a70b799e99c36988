using System.IO;
using System.Linq;
using App.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class InputUiTests : PlayerTest
{
	/// <summary>
	/// Counts Refresh calls made through ScriptGUI.
	/// </summary>
	class RefreshCounter : ScriptGUI { public int refreshed; public override void Refresh() { refreshed++; } }

	static PointerEventData At(float x, float y) { return new PointerEventData { position = new Vector2(x, y) }; }

	static Activable Panel(string name, byte id, Transform parent)
	{
		Activable panel = Make<Activable>(name);
		panel.ActivationId = id;
		panel.transform.parent = parent;
		return panel;
	}

	static TranslateAnimation Slide(Transform parent, float y, bool below = true)
	{
		GameObject go = new GameObject("Slide", typeof(RectTransform));
		// A 200×100 rect: half its height, 50, is the offset seen at the start of a slide.
		Host.SetRect((RectTransform)go.transform, 200, 100);
		go.transform.parent = parent;
		go.transform.position = new Vector3(0, y, 0);
		TranslateAnimation slide = go.AddComponent<TranslateAnimation>();
		slide.StartBelow = below;
		slide.StartAbove = !below;
		return slide;
	}

	static Direksiyon Wheel(Transform parent)
	{
		GameObject go = new GameObject("Wheel", typeof(RectTransform));
		go.transform.parent = parent;
		go.transform.position = new Vector3(100, 100, 0);
		return go.AddComponent<Direksiyon>();
	}

	static PrefButton Pref(PrefButton.Type kind, string key)
	{
		PrefButton button = Make<PrefButton>("Pref");
		button.Kind = kind;
		button.PrefKey = key;
		Make<Text>("Text").transform.parent = button.transform;
		return button;
	}

	static Color TextColor(PrefButton button) { return button.GetComponentInChildren<Text>().color; }

	/// <summary>
	/// PlayerPrefs.file holds one "key&lt;TAB&gt;value" line per pref, so this proves the value
	/// reached disk.
	/// </summary>
	static bool Saved(string line) { return File.ReadAllLines(PlayerPrefs.file).Contains(line); }

	[Fact]
	public void B01_InputButtonPressesTheVirtualButton()
	{
		InputButton button = Make<InputButton>("Nitro");
		button.ButtonName = "Nitro";
		Host.Step();
		// Pointer down reports ButtonDown for exactly one step. Pointer up reports ButtonUp for
		// exactly one step.
		button.OnPointerDown(new PointerEventData());
		Host.Step();
		Assert.True(CrossPlatformInputManager.GetButtonDown("Nitro"));
		Assert.False(CrossPlatformInputManager.GetButtonUp("Nitro"));
		Host.Step();
		Assert.False(CrossPlatformInputManager.GetButtonDown("Nitro"));
		button.OnPointerUp(new PointerEventData());
		Host.Step();
		Assert.True(CrossPlatformInputManager.GetButtonUp("Nitro"));
		Host.Step();
		Assert.False(CrossPlatformInputManager.GetButtonUp("Nitro"));
	}

	[Fact]
	public void B02_DireksiyonHidesByPrefTurnsByDragAndReturns()
	{
		GameObject keyed = new GameObject(StringTable.GetString97()), hud = new GameObject("Hud");
		Direksiyon underKeyed = Wheel(keyed.transform), underHud = Wheel(hud.transform);
		Host.Step();
		// Under the object named by StringTable.GetString97(), the wheel hides that parent and
		// stays active itself. Elsewhere it hides itself while the pref is unset.
		Assert.False(keyed.activeSelf);
		Assert.True(underKeyed.gameObject.activeSelf);
		Assert.False(underHud.gameObject.activeSelf);
		PlayerPrefs.SetInt(StringTable.GetString97(), 1);
		Direksiyon wheel = Wheel(hud.transform);
		wheel.MaxAngle = 60;
		Host.Step();
		// The wheel centre is (100,100). Dragging from (200,100) to (200,200) turns it 45°, and
		// the axis is −45/60 = −0.75.
		wheel.OnBeginDrag(At(200, 100));
		wheel.OnDrag(At(200, 200));
		Assert.Equal(45f, wheel.Angle, 3);
		Assert.Equal(-0.75f, CrossPlatformInputManager.GetAxis(StringTable.GetString98()), 3);
		// A 90° turn is clamped to MaxAngle 60, which gives an axis of −1.
		wheel.OnDrag(At(100, 200));
		Assert.Equal(60f, wheel.Angle);
		Assert.Equal(-1f, CrossPlatformInputManager.GetAxis(StringTable.GetString98()));
		Assert.Equal(60f, wheel.transform.eulerAngles.z, 2);
		wheel.OnEndDrag(At(100, 200));
		Host.Step();
		// After release, one step eases 60 back to 54. After 3 s it is back near 0.
		Assert.Equal(54f, wheel.Angle, 3);
		Host.Run(3f);
		Assert.InRange(wheel.Angle, 0f, 0.01f);
		Assert.InRange(CrossPlatformInputManager.GetAxis(StringTable.GetString98()), -0.001f, 0f);
	}

	[Fact]
	public void B03_EdyOrbitHelperTurnsDragsIntoLookAxes()
	{
		var vertical = new CrossPlatformInputManager.VirtualAxis(StringTable.GetString79());
		// An axis that is already registered is reused, and the missing one is created.
		CrossPlatformInputManager.RegisterVirtualAxis(vertical);
		EdyOrbitHelper helper = Make<EdyOrbitHelper>("TouchArea");
		Assert.True(CrossPlatformInputManager.AxisExists(StringTable.GetString78()));
		Assert.Same(vertical, CrossPlatformInputManager.VirtualAxisReference(StringTable.GetString79()));
		Host.Step();
		helper.OnBeginDrag(At(100, 100));
		// Each axis reports ±0.5 by the sign of the movement since the previous drag, whatever its
		// size: 30 and −10 both give magnitude 0.5.
		helper.OnDrag(At(130, 90));
		Host.Step();
		Assert.True(EdyOrbitHelper.IsDragging);
		Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis(StringTable.GetString78()));
		Assert.Equal(-0.5f, CrossPlatformInputManager.GetAxis(StringTable.GetString79()));
		Host.Step();
		// A step with no new drag reports 0.
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis(StringTable.GetString78()));
		helper.OnDrag(At(120, 90));
		Host.Step();
		Assert.Equal(-0.5f, CrossPlatformInputManager.GetAxis(StringTable.GetString78()));
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis(StringTable.GetString79()));
		helper.OnDrag(At(120, 95));
		Host.Step();
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis(StringTable.GetString78()));
		Assert.Equal(0.5f, CrossPlatformInputManager.GetAxis(StringTable.GetString79()));
		helper.OnDrag(At(110, 95));
		helper.OnEndDrag(At(110, 95));
		Host.Step();
		Assert.False(EdyOrbitHelper.IsDragging);
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis(StringTable.GetString78()));
		Assert.Equal(0f, CrossPlatformInputManager.GetAxis(StringTable.GetString79()));
	}

	[Fact]
	public void B04_PlayerCameraOrbitsClampsAndZooms()
	{
		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(0, 1, 0);
		PlayerCamera cam = Make<PlayerCamera>("Camera");
		cam.Target = target;
		Host.Step();
		// The camera starts 0.8 units from the target.
		Assert.Equal(0.8f, Vector3.Distance(target.position, cam.transform.position), 3);
		Host.SetAxis(StringTable.GetString78(), 1);
		Host.SetAxis(StringTable.GetString79(), -10);
		Host.SetAxis(StringTable.GetString80(), 10);
		Host.Run(0.36f);
		Host.SetAxis(StringTable.GetString78(), 0);
		Host.SetAxis(StringTable.GetString79(), 0);
		Host.SetAxis(StringTable.GetString80(), 0);
		Host.Run(5f);
		// Input is held for 0.36 s. The result settles at pitch 80 (clamped), yaw 90 and zoom
		// distance 5.
		Near(target.position + Quaternion.Euler(80, 90, 0) * new Vector3(0, 0, -5), cam.transform.position, 0.05f);
	}

	[Fact]
	public void B05_ActivableSwitchesRefreshesAndFindsById()
	{
		Canvas canvas = Make<Canvas>("Canvas");
		Activable panel = Panel("Panel", 1, canvas.transform);
		Activable view = Panel("View", 166, panel.transform);
		Camera camera = view.gameObject.AddComponent<Camera>();
		TranslateAnimation slide = Slide(panel.transform, 200);
		RefreshCounter gui = Make<RefreshCounter>("Gui");
		view.gameObject.SetActive(false);
		panel.gameObject.SetActive(false);
		// FindChildById finds inactive children and returns null for an unknown id. TargetCamera
		// comes from the child with id 166.
		Assert.Same(view.gameObject, panel.FindChildById(166));
		Assert.Null(panel.FindChildById(7));
		Assert.Same(camera, panel.TargetCamera);
		Assert.Same(view, Activable.FindInCanvas(canvas, 166));
		Assert.Same(panel, Activable.FindInAnyCanvas(1));
		Assert.Same(Panel("Menu", 2, Make<Canvas>("Other").transform), Activable.FindInAnyCanvas(2));
		// Each state change calls Refresh once, and the slide restarts at −50, half its height
		// below zero.
		panel.SetActiveState(true);
		Assert.True(panel.gameObject.activeSelf);
		Assert.Equal(1, gui.refreshed);
		Assert.Equal(-50f, slide.transform.position.y);
		panel.SetActiveState(false);
		Assert.False(panel.gameObject.activeSelf);
		Assert.Equal(2, gui.refreshed);
	}

	[Fact]
	public void B06_SetActivableOnDownSwitchesPanelsAndCamera()
	{
		Canvas canvas = Make<Canvas>("Canvas");
		Activable from = Panel("Menu", 1, canvas.transform), to = Panel("Garage", 2, canvas.transform);
		Activable view = Panel("View", 166, to.transform);
		view.gameObject.AddComponent<Camera>();
		TranslateAnimation slide = Slide(to.transform, 200);
		to.gameObject.SetActive(false);
		SmoothCamera smooth = Make<SmoothCamera>("Main");
		smooth.gameObject.AddComponent<Camera>().tag = "MainCamera";
		SetActivableOnDown button = Make<SetActivableOnDown>("Button");
		button.transform.parent = from.transform;
		button.TargetIndex = 2;
		button.OnPointerClick(new PointerEventData());
		Assert.False(from.gameObject.activeSelf);
		Assert.True(to.gameObject.activeSelf);
		// The click switches from the parent Activable to id 2 and points the SmoothCamera at the
		// target's id 166 view.
		Assert.Same(view.transform, smooth.Target);
		Assert.Equal(-50f, slide.transform.position.y);
	}

	[Fact]
	public void B07_SetActivableTimerSwitchesOnceAfterDelay()
	{
		Canvas canvas = Make<Canvas>("Canvas");
		Activable from = Panel("Splash", 1, canvas.transform), to = Panel("Menu", 2, canvas.transform);
		to.gameObject.SetActive(false);
		SetActivableTimer timer = Make<SetActivableTimer>("Timer");
		timer.transform.parent = from.transform;
		timer.TargetIndex = 2;
		timer.Delay = 0.5f;
		Host.Run(0.4f);
		Assert.True(from.gameObject.activeSelf);
		Assert.False(to.gameObject.activeSelf);
		Host.Run(0.2f);
		Assert.False(from.gameObject.activeSelf);
		Assert.True(to.gameObject.activeSelf);
		to.gameObject.SetActive(false);
		from.gameObject.SetActive(true);
		// The timer fires only once. Re-enabling its panel does not switch again.
		Host.Run(1f);
		Assert.False(to.gameObject.activeSelf);
	}

	[Fact]
	public void B08_TranslateAnimationSlidesInFromOffScreen()
	{
		GameObject canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas));
		Host.SetRect((RectTransform)canvas.transform, 1280, 720);
		TranslateAnimation below = Slide(canvas.transform, 200), above = Slide(canvas.transform, 300, false);
		Host.Step();
		// On a 1280×720 canvas the slides start off screen, below or above, and reach their own y
		// within 5 s.
		Assert.Equal(-40f, below.transform.position.y, 2);
		Assert.Equal(703.2f, above.transform.position.y, 2);
		Host.Run(5f);
		Assert.Equal(200f, below.transform.position.y, 1);
		Assert.Equal(300f, above.transform.position.y, 1);
		// AdvanceAnimationFrame restarts the slide at −50, and the next step repeats the same
		// first position.
		below.AdvanceAnimationFrame();
		Assert.Equal(-50f, below.transform.position.y);
		Host.Step();
		Assert.Equal(-40f, below.transform.position.y, 2);
	}

	[Fact]
	public void B09_AnimGUIPlaysThePanelAnimationBothWaysAndHides()
	{
		string clip = StringTable.GetString229();
		Animation anim = Make<Animation>("Panel");
		Host.AddAnimationClip(anim, clip, 1f);
		anim.gameObject.SetActive(false);
		AnimGUI button = Make<AnimGUI>("Button");
		button.Anim = anim;
		button.OnPointerClick(new PointerEventData());
		Assert.True(anim.gameObject.activeSelf);
		Assert.True(anim.isPlaying);
		// The 1 s clip plays at speed 5, so it ends within 0.3 s and the panel stays visible.
		Assert.Equal(5f, anim[clip].speed);
		Host.Run(0.3f);
		Assert.False(anim.isPlaying);
		Assert.True(anim.gameObject.activeSelf);
		button.OnPointerClick(new PointerEventData());
		// The second click plays backwards from time 1. Playback shows on the next step, and the
		// panel hides when it finishes.
		Assert.Equal(-5f, anim[clip].speed);
		Assert.Equal(1f, anim[clip].time);
		Host.Step();
		Assert.True(anim.isPlaying);
		Host.Run(0.3f);
		Assert.False(anim.gameObject.activeSelf);
	}

	[Fact]
	public void B10_LevelButtonFillsLabelAndIcon()
	{
		LevelButton button = Make<LevelButton>("Level");
		button.SetLabel("7");
		// Calls made before Label and Icon are assigned must not throw.
		button.SetIcon(new Sprite());
		button.Label = Make<Text>("Label");
		button.Icon = Make<Image>("Icon");
		Sprite icon = new Sprite();
		button.SetLabel("7");
		button.SetIcon(icon);
		Assert.Equal("7", button.Label.text);
		Assert.Same(icon, button.Icon.sprite);
	}

	[Fact]
	public void B11_PrefButtonWritesThePrefAndColoursItsText()
	{
		PrefButton red = Pref(PrefButton.Type.String, "paint"), blue = Pref(PrefButton.Type.String, "paint");
		PrefButton sound = Pref(PrefButton.Type.Bool, "sound"), level = Pref(PrefButton.Type.Int, "level");
		red.PrefValue = "red";
		blue.PrefValue = "blue";
		sound.BoolValue = true;
		level.IntValue = 4;
		Host.Step();
		// A Bool button whose pref is unset shows red.
		Assert.Equal(Color.red, TextColor(sound));
		red.OnPointerClick(new PointerEventData());
		sound.OnPointerClick(new PointerEventData());
		level.OnPointerClick(new PointerEventData());
		Host.Step();
		Assert.Equal(Color.green, TextColor(red));
		// Both buttons share "paint", so choosing red turns the other button back to red.
		Assert.Equal(Color.red, TextColor(blue));
		Assert.Equal(Color.green, TextColor(sound));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(4, PlayerPrefs.GetInt("level"));
		Assert.True(Saved("paint\tred") && Saved("level\t4"));
	}

	[Fact]
	public void B12_QualitySliderStartsAtTheSavedLevelAndSavesChanges()
	{
		PlayerPrefs.SetInt(StringTable.GetString99(), 1);
		Slider slider = Make<QualitySlider>("Quality").GetComponent<Slider>();
		Host.Step();
		Assert.Equal(1f, slider.value);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		// Setting the slider applies the level and saves it under StringTable.GetString99().
		slider.value = 4;
		Assert.Equal(4, QualitySettings.GetQualityLevel());
		Assert.Equal(4, PlayerPrefs.GetInt(StringTable.GetString99()));
		Assert.True(Saved(StringTable.GetString99() + "\t4"));
	}
}
