using App.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class MenuTests : PlayerTest
{
	/// <summary>
	/// Every click passes a new, empty PointerEventData.
	/// </summary>
	static void Click(IPointerClickHandler handler) { handler.OnPointerClick(new PointerEventData()); }

	/// <summary>
	/// All four references are set because B20 checks the active state of each one.
	/// </summary>
	static UIGameController MakeUIGameController()
	{
		UIGameController ui = Make<UIGameController>("UI");
		ui.HintText = new GameObject("Hint").AddComponent<Text>();
		ui.MainPanel = new GameObject("Main");
		ui.SidePanel = new GameObject("Side");
		ui.InfoPanel = new GameObject("Info");
		return ui;
	}

	static GUITexture MakeTexture(string name, float x, float y)
	{
		GUITexture texture = new GameObject(name).AddComponent<GUITexture>();
		texture.transform.position = new Vector3(x, y, 0);
		return texture;
	}

	[Fact]
	public void B13_LoadLevelOnDownLoadsAtEndOfFrameAnd999Reloads()
	{
		GameObject scenery = new GameObject("Scenery");
		LoadLevelOnDown button = Make<LoadLevelOnDown>("Button");
		button.TargetLevel = 2;
		Click(button);
		// The load is deferred: right after the click the level and the scenery are unchanged, and
		// only the next step loads level 2.
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(scenery);
		Host.Step();
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(scenery);

		scenery = new GameObject("Scenery");
		button = Make<LoadLevelOnDown>("Button");
		// 999 is not a listed level. The index stays at 2 while the new scenery is still
		// destroyed, so the current level is reloaded.
		button.TargetLevel = 999;
		Click(button);
		Host.Step();
		Assert.Equal(2, Application.loadedLevel);
		Assert.False(scenery);
	}

	[Fact]
	public void B14_DontDestroyPlayerKeepsThePlayerThroughALoad()
	{
		// The player is tagged with the string from StringTable. The untagged object is the
		// control case that the load must destroy.
		GameObject player = new GameObject("Player") { tag = StringTable.GetString100() };
		GameObject other = new GameObject("Other");
		Click(Make<DontDestroyPlayer>("Button"));
		Assert.NotNull(player.GetComponent<LevelHelper>());
		Application.LoadLevel(1);
		Assert.True(player);
		Assert.False(other);
	}

	[Fact]
	public void B15_SendtoPlayerCallsTheMethodOnTheGameController()
	{
		UIGameController ui = MakeUIGameController();
		// The tag is set before the step so the button can reach the controller once it has
		// started.
		ui.gameObject.tag = "GameController";
		SendtoPlayer button = Make<SendtoPlayer>("Button");
		button.MessageName = "HideInfo";
		// This step runs the controller's start, which shows only the info panel.
		Host.Step();
		Assert.True(ui.InfoPanel.activeSelf);
		Click(button);
		Assert.False(ui.InfoPanel.activeSelf);
		Assert.True(ui.MainPanel.activeSelf);
	}

	[Fact]
	public void B16_SetSettingsOnDownStoresTheValueOrElseTheObject()
	{
		// GameSettings state is static, so the flag is reset here.
		GameSettings.Initialized = false;
		SetSettingsOnDown button = Make<SetSettingsOnDown>("Button");
		button.SettingKey = "B16";
		// An empty string still counts as a value and is stored instead of SettingObject. Only
		// null falls back to the object.
		button.SettingValue = "";
		button.SettingObject = new GameObject("Car");
		Click(button);
		Assert.Equal("", GameSettings.Get("B16"));
		button.SettingValue = null;
		Click(button);
		Assert.Same(button.SettingObject, GameSettings.Get("B16"));
	}

	[Fact]
	public void B17_RotateDragTurnsTheTaggedCarByMinusDeltaX()
	{
		GameObject car = new GameObject("Car") { tag = "PlayerCar" };
		RotateDrag drag = Make<RotateDrag>("Drag");
		// This step lets the drag find the car by its PlayerCar tag before any drag arrives.
		Host.Step();
		// Yaw changes by minus delta.x, so 30 turns 0 into 330. delta.y is ignored.
		drag.OnDrag(new PointerEventData { delta = new Vector2(30, 5) });
		Assert.Same(car.transform, drag.TargetTransform);
		Near(new Vector3(0, 330, 0), car.transform.eulerAngles);
	}

	[Fact]
	public void B18_RotateButtonSwingsAboutZAndReversesPast370()
	{
		RotateButton button = new GameObject("Button", typeof(RectTransform)).AddComponent<RotateButton>();
		// 90 degrees per second at 1.8 degrees a frame means 0.02 s steps, so 100 frames give 180.
		button.RotationSpeed = 90;
		Host.Run(2f);
		Assert.Equal(180f, button.transform.eulerAngles.z, 1);
		// 206 frames of 1.8 degrees forward pass 370, then 44 frames go back.
		Host.Run(3f);
		Assert.Equal(370.8f - 79.2f, button.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void B19_GameTimerCountsDownPausesAndFinishesOnce()
	{
		GameTimer timer = Make<GameTimer>("Timer");
		Text text = timer.gameObject.AddComponent<Text>();
		int finished = 0;
		timer.onfinished += () => finished++;
		// The timer runs a step before SetTimer so its start cannot overwrite the new time.
		Host.Step();
		timer.SetTimer(125.7f);
		Host.Step(0.5f);
		// 125.2 s is shown as minutes and seconds with no padding: 2 and 5.
		Assert.Equal("2:5", text.text);
		timer.PauseTimer();
		// While paused, a full second passes and the remaining time stays at 125.2.
		Host.Run(1f);
		Assert.Equal(125.2f, timer.RemainingSeconds, 3);
		timer.ResumeTimer();
		// 125.2 plus 10 added, minus 0.2 elapsed, gives 135.
		timer.AddTime(10f);
		Host.Step(0.2f);
		Assert.Equal(135f, timer.RemainingSeconds, 3);
		// StopTimer zeroes the time without raising onfinished.
		timer.StopTimer();
		Host.Run(1f);
		Assert.Equal(0f, timer.RemainingSeconds);
		Assert.Equal(0, finished);
		timer.SetTimer(1f);
		// Running out shows 0:0. Another second later onfinished has still fired exactly once.
		Host.Run(1.1f);
		Assert.Equal("0:0", text.text);
		Host.Run(1f);
		Assert.Equal(1, finished);
	}

	[Fact]
	public void B20_UIGameControllerSwitchesPanelsAndRestarts()
	{
		UIGameController ui = MakeUIGameController();
		Host.Step();
		Assert.True(ui.InfoPanel.activeSelf);
		Assert.False(ui.HintText.gameObject.activeSelf || ui.MainPanel.activeSelf || ui.SidePanel.activeSelf);
		ui.HideInfo();
		Assert.False(ui.InfoPanel.activeSelf);
		Assert.True(ui.HintText.gameObject.activeSelf && ui.MainPanel.activeSelf && ui.SidePanel.activeSelf);
		// RestartGame loads index 1, so the host needs two listed levels.
		Host.Levels.AddRange(new[] { "Menu", StringTable.GetString169() });
		ui.RestartGame();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void B21_MenuGuiFadesHoversPlaysAndQuits()
	{
		MenuGui menu = Make<MenuGui>("Menu");
		menu.TitleBanner = MakeTexture("Title", 0.5f, 0.8f);
		menu.PlayButton = MakeTexture("Play", 0.5f, 0.5f);
		menu.PlayButtonHover = MakeTexture("PlayHover", 0.5f, 0.5f);
		menu.QuitButton = MakeTexture("Quit", 0.5f, 0.2f);
		menu.QuitButtonHover = MakeTexture("QuitHover", 0.5f, 0.2f);
		Host.Step();
		// One step into the fade, the alpha is above zero but still below the 0.5 it settles at.
		Assert.InRange(menu.QuitButton.color.a, 0.001f, 0.49f);
		Host.Run(3f);
		Assert.Equal(0.5f, menu.PlayButton.color.a);
		Assert.Equal(0.5f, menu.QuitButton.color.a);
		Assert.True(menu.PlayButton.enabled && !menu.PlayButtonHover.enabled);

		// (640, 144) lies over the quit textures at y 0.2. A press there swaps in the hover
		// texture and records one opened URL.
		Host.SetMousePosition(new Vector3(640, 144, 0));
		Host.SetMouseButton(0, true);
		Host.Step();
		Assert.True(menu.QuitButtonHover.enabled && !menu.QuitButton.enabled);
		Assert.Equal(new[] { StringTable.GetString235() }, Host.OpenedURLs);

		Host.SetMouseButton(0, false);
		// Moving over the play textures restores the plain quit texture and hovers play. A press
		// then loads level 1.
		Host.SetMousePosition(new Vector3(700, 400, 0));
		Host.Step();
		Assert.True(menu.PlayButtonHover.enabled && menu.QuitButton.enabled && !menu.QuitButtonHover.enabled);
		Host.Levels.AddRange(new[] { "Intro", StringTable.GetString234() });
		Host.SetMouseButton(0, true);
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void B22_SetTogglesEnableTheFirstListThenDisableTheSecond()
	{
		GameObject[] Objects()
		{
			// Each set holds an inactive object for the first list, an active one for the second,
			// and one in both lists. The shared one ends inactive, so disabling runs after
			// enabling.
			GameObject on = new GameObject("On"), off = new GameObject("Off"), both = new GameObject("Both");
			on.SetActive(false);
			return new[] { on, off, both };
		}
		GameObject[] a = Objects(), b = Objects(), c = Objects();
		ObjectSetToggle pc = Make<ObjectSetToggle>();
		pc.EnableObjects = new[] { a[0], a[2] };
		pc.DisableObjects = new[] { a[1], a[2] };
		MultiSetToggle phone = Make<MultiSetToggle>();
		phone.PrimaryObjects = new[] { b[0], b[2] };
		phone.SecondaryObjects = new[] { b[1], b[2] };
		SegmentedSetToggle laptop = Make<SegmentedSetToggle>();
		laptop.HeadObjects = new[] { c[0], c[2] };
		laptop.TorsoObjects = new[] { c[1], c[2] };
		Host.Step();
		Assert.False(a[0].activeSelf || b[0].activeSelf || c[0].activeSelf);
		Host.ClickGUI("Turn on PC");
		Host.ClickGUI("Turn on Phone");
		Host.ClickGUI("Turn on Laptop");
		Host.Step();
		foreach (GameObject[] set in new[] { a, b, c })
			Assert.True(set[0].activeSelf && !set[1].activeSelf && !set[2].activeSelf);
	}

	[Fact]
	public void B23_DemoGuiShowsTheCurrentWeaponAndEscapeLoadsTheMenu()
	{
		new GameObject("Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		WeaponController weapons = Make<WeaponController>("Player");
		weapons.gameObject.tag = "Player";
		weapons.Weapons = new[] { new GameObject("Pistol"), new GameObject("Rifle") };
		DemoGui gui = Make<DemoGui>("Gui");
		gui.nameText = new GameObject("Name").AddComponent<GUIText>();
		gui.descriptionText = new GameObject("Description").AddComponent<GUIText>();
		gui.hintText = new GameObject("Hint").AddComponent<GUIText>();
		Host.SetScreen(640, 480);
		Host.Step();
		Assert.Equal(new[] { 16, 10, 8 }, new[] { gui.nameText.fontSize, gui.descriptionText.fontSize, gui.hintText.fontSize });
		Assert.Equal(Strings.HeaderText, gui.hintText.text);
		Assert.Equal("Pistol", gui.nameText.text);
		// One negative scroll tick selects the next weapon. The axis is cleared so only one change
		// happens.
		Host.SetAxis("Mouse ScrollWheel", -1);
		Host.Step();
		Host.SetAxis("Mouse ScrollWheel", 0);
		Host.Step();
		Assert.Equal("Rifle", gui.nameText.text);
		Assert.Equal(Strings.ButtonNames[1], gui.descriptionText.text);
		Host.Levels.AddRange(new[] { "Intro", "L_Menu_Scene" });
		// Escape is held for one step and then released. The menu scene is listed at index 1.
		Host.SetKey(KeyCode.Escape, true);
		Host.Step();
		Host.SetKey(KeyCode.Escape, false);
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
	}
}
