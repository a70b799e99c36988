using System.Linq;
using App.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

public class GarageTests : PlayerTest
{
	static GameObject Tagged(string name)
	{
		// The tag comes from StringTable.GetString100(), the same tag the game looks players up
		// by.
		return new GameObject(name) { tag = StringTable.GetString100() };
	}

	static Material Mat(string name, Color color = default)
	{
		return new Material(Shader.Find("Standard")) { name = name, color = color };
	}

	static T Prefab<T>(string name, string key, int price, bool unlockable = false) where T : HObject
	{
		// These fields are set on the prefab itself, so every instance inherits them.
		T car = Host.Prefab(name, typeof(T)).GetComponent<T>();
		car.SaveKey = key; car.Price = price; car.Unlockable = unlockable; car.DisplayName = name;
		return car;
	}

	static Vector3 Rgb(Color c)
	{
		// Alpha must stay 1, so only RGB is compared.
		Assert.Equal(1f, c.a, 3);
		return new Vector3(c.r, c.g, c.b);
	}

	[Fact]
	public void C01_MoneyKeepsTheBalanceInPlayerPrefs()
	{
		// The balance starts at 0. Then 100 − 30 + 5 = 75, stored in PlayerPrefs under "Money".
		Assert.Equal(0, Money.GetMoney());
		Money.AddMoney(100);
		Money.SpendMoney(30);
		Money.addMoneyForDistance(5);
		Assert.Equal(75, Money.GetMoney());
		Assert.Equal(75, PlayerPrefs.GetInt("Money"));
	}

	[Fact]
	public void C02_HObjectOwnershipAndPurchase()
	{
		CarObject a = Make<CarObject>("A"), b = Make<CarObject>("B"), twin = Make<CarObject>("Twin");
		// Ownership is keyed by SaveKey, so buying a also makes twin owned.
		a.SaveKey = twin.SaveKey = "car_a"; b.SaveKey = "car_b";
		a.Price = b.Price = 50;
		Money.AddMoney(70);
		Assert.True(a.TryPurchase());
		Assert.True(twin.IsOwned());
		Assert.False(b.IsOwned());
		Assert.Equal(20, Money.GetMoney());
		// Buying an owned car succeeds again without charging. b at 50 cannot be paid from 20.
		Assert.True(a.TryPurchase());
		Assert.False(b.TryPurchase());
		Assert.False(b.IsOwned());
		Assert.Equal(20, Money.GetMoney());
		b.Price = 20;
		// At price 20 it is paid exactly, leaving 0.
		Assert.True(b.TryPurchase());
		Assert.Equal(0, Money.GetMoney());
		a.SetOwned(false);
		Assert.False(twin.IsOwned());
	}

	[Fact]
	public void C03_HObjectForwardSpeedAndResetButton()
	{
		CarObject car = Make<CarObject>("Car", 0, 2, 0);
		car.transform.rotation = Quaternion.Euler(0, 90, 0);
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		body.useGravity = false;
		// With a 90° yaw, forward is +x, so the velocity (3,0,4) has a forward speed of 3.
		body.velocity = new Vector3(3, 0, 4);
		Host.Step();
		Assert.Equal(3f, car.ForwardSpeed, 3);
		car.transform.rotation = Quaternion.Euler(30, 90, 150);
		CrossPlatformInputManager.SetButtonDown(StringTable.GetString192());
		Host.Step();
		// The position is taken after the press is read. The 1.6 lift, the upright pose keeping
		// yaw 90 and the zeroed velocities show on the following step.
		Vector3 at = car.transform.position;
		Host.Step();
		Near(at + Vector3.up * 1.6f, car.transform.position);
		Near(Vector3.right, car.transform.forward);
		Near(Vector3.up, car.transform.up);
		Assert.Equal(Vector3.zero, body.velocity);
		Assert.Equal(Vector3.zero, body.angularVelocity);
	}

	[Fact]
	public void C04_CarSelectorCyclesBuysAndDownloads()
	{
		CarObject[] cars = { Prefab<CarObject>("Free", "free", 0), Prefab<CarObject>("Sport", "sport", 100), Prefab<CarObject>("Promo", "promo", 0, true) };
		GameObject start = Object.Instantiate(cars[0].gameObject, new Vector3(1, 0, 2), Quaternion.Euler(0, 45, 0));
		start.tag = StringTable.GetString100();
		CarSelector selector = Make<CarSelector>("Selector");
		selector.Cars = cars;
		selector.infoText = Make<Text>("Info");
		selector.titleText = Make<Text>("Title");
		selector.titleText.transform.parent = new GameObject("TitlePanel").transform;
		selector.DownloadButton = Make<Button>("Download");
		// Single() throws unless exactly one object has the tag, so each swap must remove the
		// previous car.
		System.Func<HObject> current = () => { Host.Step(); return GameObject.FindGameObjectsWithTag(StringTable.GetString100()).Single().GetComponent<HObject>(); };
		current();
		Assert.True(cars[0].IsOwned());
		selector.next();
		HObject car = current();
		Assert.Equal("Sport(Clone)", car.name);
		Near(new Vector3(1, 0, 2), car.transform.position);
		Assert.Equal(StringTable.GetString197(), selector.titleText.text);
		// Sport is unowned, so the title and price text show.
		Assert.Equal(StringTable.GetString198() + 100, selector.infoText.text);
		// Leaving on an unowned car it cannot buy (balance 0) falls back to the free car and hides
		// the info text.
		selector.onbackbutton();
		Assert.Equal("Free(Clone)", current().name);
		Assert.Equal(StringTable.GetString196(), selector.titleText.text);
		Assert.False(selector.infoText.gameObject.activeSelf);
		// Going back from index 0 wraps to the last car, Promo.
		selector.back();
		Assert.Equal("Promo(Clone)", current().name);
		Assert.True(selector.DownloadButton.gameObject.activeSelf);
		Assert.False(selector.titleText.transform.parent.gameObject.activeSelf);
		selector.ondownload();
		// The URL is the StringTable.GetString195() prefix plus DisplayName. Afterwards the
		// selection returns to Free.
		Assert.Equal(StringTable.GetString195() + "Promo", Host.OpenedURLs.Single());
		Assert.Equal("Free(Clone)", current().name);
		Money.AddMoney(100);
		selector.next();
		// With 100 money, leaving on Sport buys it at its full price of 100.
		selector.onbackbutton();
		Assert.Equal("Sport(Clone)", current().name);
		Assert.True(cars[1].IsOwned());
		Assert.Equal(0, Money.GetMoney());
	}

	[Fact]
	public void C05_CarSettingsGUIShowsTheCarScaled()
	{
		CarObject car = Make<CarObject>("Car");
		car.gameObject.AddComponent<Rigidbody>().mass = 1500;
		EVP.VehicleController controller = car.gameObject.AddComponent<EVP.VehicleController>();
		controller.maxSpeedForward = 60;
		controller.maxDriveForce = 6500;
		CarSettingsGUI gui = Make<CarSettingsGUI>("Settings");
		gui.WeightSlider = Make<Slider>("Weight");
		gui.SpeedSlider = Make<Slider>("Speed");
		Host.Step();
		// Mass 1500, max speed 60 and drive force 6500 each map to 0.5 on their slider.
		Assert.Equal(0.5f, gui.WeightSlider.value, 3);
		Assert.Equal(0.5f, gui.SpeedSlider.value, 3);
		gui.RpmSlider = Make<Slider>("Rpm");
		// A slider assigned after the first step is filled only by Refresh.
		gui.Refresh();
		Assert.Equal(0.5f, gui.RpmSlider.value, 3);
	}

	[Fact]
	public void C06_PaintButtonPaintsTheChosenMaterials()
	{
		string first = StringTable.GetString193(), second = StringTable.GetString194();
		MeshRenderer[] bodies = {
			Make<MeshRenderer>("Car1"), Make<MeshRenderer>("Car2"), Make<MeshRenderer>("Car3") };
		// Body 1 gets index 2, the material named with the first key. Body 2 gets index 1, the one
		// named with the second key. Body 3 has neither and falls back to index 0.
		bodies[0].sharedMaterials = new[] { Mat("glass"), Mat("trim_" + second), Mat("shell_" + first) };
		bodies[1].sharedMaterials = new[] { Mat("glass"), Mat("trim_" + second) };
		bodies[2].sharedMaterials = new[] { Mat("glass"), Mat("tyre") };
		foreach (MeshRenderer body in bodies) body.gameObject.AddComponent<CarPaint>();
		Image swatch = Make<Image>("Red");
		swatch.color = Color.red;
		PaintButton button = swatch.gameObject.AddComponent<PaintButton>();
		Host.Step();
		button.OnPointerClick(new PointerEventData());
		int[] chosen = { 2, 1, 0 };
		for (int i = 0; i < 3; i++)
			for (int m = 0; m < bodies[i].sharedMaterials.Length; m++)
				Assert.Equal(m == chosen[i], bodies[i].sharedMaterials[m].color.Equals(Color.red));
	}

	[Fact]
	public void C07_ColorCycleLerpsToRandomColours()
	{
		MeshRenderer body = Make<MeshRenderer>("Body");
		body.material = Mat("paint", Color.black);
		body.gameObject.AddComponent<ColorCycle>().colorChangeSpeed = 2;
		Vector3[] c = new Vector3[5];
		// At speed 2 a fade lasts 0.5 s, so each 0.125 s step covers a quarter: c[0], c[1] and
		// c[2] are ¼, ½ and ¾ of the way from black.
		for (int i = 0; i < 5; i++) { Host.Step(0.125f); c[i] = Rgb(body.material.color); }
		Vector3 target1 = c[0] * 4, target2 = c[2] + (c[4] - c[2]) * 4;
		Near(target1 * 0.5f, c[1], 0.001f);
		Near(target1 * 0.75f, c[2], 0.001f);
		// The fourth step starts a new random target from the colour at that moment, so c[3]
		// equals c[2]. target2 is rebuilt from the quarter step c[4].
		Near(c[2], c[3], 0.0001f);
		Assert.True(Vector3.Distance(target1, target2) > 0.01f);
		foreach (Vector3 t in new[] { target1, target2 })
			Assert.All(new[] { t.x, t.y, t.z }, v => Assert.InRange(v, -0.001f, 1.001f));
	}

	[Fact]
	public void C08_DistanceMoneyPaysForHorizontalDistance()
	{
		DistanceMoney meter = Make<DistanceMoney>("Car");
		Host.Step();
		// Height is ignored: from the origin, (12,·,5) is a horizontal distance of 13.
		meter.transform.position = new Vector3(12, 50, 5);
		Host.Run(1.9f);
		// Pay is settled every 2 s, so nothing is paid at 1.9 s. The 13 units pay 2 at 2.1 s.
		Assert.Equal(0, Money.GetMoney());
		Host.Run(0.2f);
		Assert.Equal(2, Money.GetMoney());
		meter.transform.position = new Vector3(12, 0, 35);
		Host.Run(2f);
		// The further 30 units horizontally pay 6, giving a total of 8.
		Assert.Equal(8, Money.GetMoney());
	}

	[Fact]
	public void C09_TaxiRoundsPayAndEndWithTheTimer()
	{
		GameObject player = Tagged("Player");
		player.AddComponent<BoxCollider>();
		GameObject canvas = new GameObject("Canvas", typeof(Canvas));
		Activable hud = Make<Activable>("Hud"), over = Make<Activable>("Over");
		over.ActivationId = 99;
		hud.transform.parent = over.transform.parent = canvas.transform;
		over.gameObject.SetActive(false);
		GameTimer timer = hud.gameObject.AddComponent<GameTimer>();
		hud.gameObject.AddComponent<Text>();
		TaxiManager manager = Make<TaxiManager>("Taxi");
		manager.TaxiMarker = new GameObject("Marker");
		manager.SpawnPoints = new GameObject("Spawns").transform;
		// The spawn points are 100, 200 and 300 units from the origin, so each taxi's timer reads
		// 10, 20 or 30 s.
		foreach (float x in new[] { 100f, -200f, 300f })
		{
			Transform spot = new GameObject("Spot").transform;
			spot.parent = manager.SpawnPoints;
			spot.position = new Vector3(x, 0, 0);
		}
		manager.TaxiPrefabs = new[] { Host.Prefab("Cab", typeof(TaxiTrigger)), Host.Prefab("Van", typeof(TaxiTrigger)) };
		foreach (GameObject cab in manager.TaxiPrefabs)
		{
			cab.GetComponent<TaxiTrigger>().SpawnIndicator = new GameObject("Indicator");
			cab.GetComponent<TaxiTrigger>().SpawnIndicator.transform.parent = cab.transform;
		}
		int paid = 0;
		Vector3 last = Vector3.zero;
		for (int round = 0; round < 4; round++)
		{
			Host.Step();
			TaxiTrigger taxi = Object.FindObjectsOfType<TaxiTrigger>().Single();
			Vector3 at = taxi.transform.position;
			Assert.Contains(taxi.name, new[] { "Cab(Clone)", "Van(Clone)" });
			Assert.NotEqual(last, at);
			// The spawn indicator is shown only on every other round, starting with the first.
			Assert.Equal(round % 2 == 0, taxi.SpawnIndicator.activeSelf);
			Assert.Equal(at.magnitude / 10, timer.RemainingSeconds, 0.05f);
			Near(new Vector3(0, 2, 0), manager.TaxiMarker.transform.position);
			Near((at - Vector3.up * 2).normalized, manager.TaxiMarker.transform.forward);
			Assert.Equal(paid, Money.GetMoney());
			// The fare is the remaining time truncated to whole seconds, paid when the player
			// enters the trigger.
			paid += (int)timer.RemainingSeconds;
			last = at;
			taxi.SendMessage("OnTriggerEnter", player.GetComponent<BoxCollider>());
		}
		Host.Step();
		// When the final timer runs out, the HUD is hidden and the panel with ActivationId 99 is
		// shown.
		Host.Run(timer.RemainingSeconds + 0.1f);
		Assert.False(hud.gameObject.activeSelf);
		Assert.True(over.gameObject.activeSelf);
	}

	[Fact]
	public void C10_SpeedTextureFollowsForwardSpeed()
	{
		GameObject player = Tagged("Player");
		Rigidbody body = player.AddComponent<Rigidbody>();
		body.useGravity = false;
		SpeedTexture sign = Make<SpeedTexture>("Sign");
		MeshRenderer screen = sign.gameObject.AddComponent<MeshRenderer>();
		screen.material = Mat("screen");
		sign.SlowTexture = new Texture2D();
		sign.FastTexture = new Texture2D();
		// A forward speed of 25 shows the fast texture. (25,0,10) has only 10 along forward, which
		// shows the slow texture.
		body.velocity = new Vector3(0, 0, 25);
		Host.Step();
		Assert.Same(sign.FastTexture, screen.material.mainTexture);
		body.velocity = new Vector3(25, 0, 10);
		Host.Step();
		Assert.Same(sign.SlowTexture, screen.material.mainTexture);
		Object.Destroy(player);
		Object.Destroy(sign.gameObject);
		Host.Step();
		// The new tagged object has no Rigidbody, so the sign removes itself.
		Tagged("Walker");
		SpeedTexture other = Make<SpeedTexture>("Sign2");
		other.gameObject.AddComponent<MeshRenderer>();
		Host.Step();
		Assert.False(other);
	}
}
