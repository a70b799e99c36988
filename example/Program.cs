// The start: builds one small scene from the game's own components, runs the player loop and prints what the
// scripts computed. It does the host's part only.
using App.Text;
using EvveNix;
using UnityEngine;

static class Program
{
	static void Main()
	{
		Host.Reset();

		GameObject player = new GameObject("Player") { tag = StringTable.GetString100() };
		player.AddComponent<RotateAround>();
		player.transform.position = new Vector3(10, 0, 0);

		SmoothCamera follow = new GameObject("Camera", typeof(Camera), typeof(SmoothCamera)).GetComponent<SmoothCamera>();
		follow.tag = "MainCamera";
		follow.transform.position = new Vector3(0, 5, -20);
		follow.Target = Game.player.transform;

		GameObject rock = Host.Prefab("Rock");
		rock.tag = "Respawn";
		Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
		spawner.prefab = rock;
		spawner.maxAmount = 4;
		spawner.maxInterval = 1;
		spawner.maxRadius = 10;
		spawner.maxScale = 3;

		Health tank = new GameObject("Tank").AddComponent<Health>();
		tank.DeathEffect = Host.Prefab("Explosion");

		// 300 steps of 0.02 s. Every 100th frame the tank takes 40 damage and the state is
		// printed, three times in all.
		for (int frame = 1; frame <= 300; frame++)
		{
			Host.Step(0.02f);
			if (frame % 100 == 0)
			{
				tank.TakeDamage(40);
				// The tank is tested as a Unity Object, so once it is destroyed this prints
				// "destroyed" instead of reading Hitpoints.
				System.Console.WriteLine("t=" + Time.time.ToString("F2") + "s player " + player.transform.position
					+ " camera " + follow.transform.position + " rocks " + spawner.count
					+ " tank hitpoints " + (tank ? tank.Hitpoints.ToString() : "destroyed"));
			}
		}
		System.Console.WriteLine("explosions: " + System.Linq.Enumerable.Count(Object.FindObjectsOfType<GameObject>(), g => g.name == "Explosion(Clone)"));
	}
}
