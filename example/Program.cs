// Plays the engine's part: frames of 0.1 s run until the win screen shows, the hitbox
// touching each live enemy in place of the physics and the player's swing.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Scene must run first: the Awake calls it triggers set GameManager.Instace and
		// Player.instance, which the next lines and Play read.
		HitEffectTrigger hitbox = Program.Scene();
		Bullet bullet = new GameObject("Bullet").AddComponent<Bullet>();
		bullet.Init(10f);
		// The tests see Init(15f) take the player from 100 hp to 85, so by the same rule this
		// bullet should leave 90.
		Program.Touch(bullet, Player.instance.gameObject);
		Console.WriteLine("Bullet hit the player: hp " + Player.instance._hp);
		Program.Play(hitbox);
	}

	/// <summary>Builds the scene and returns the player's hitbox.</summary>
	public static HitEffectTrigger Scene()
	{
		GameObject win = new GameObject("Win");
		// The panel starts hidden, and Play stops once it turns active, which GameManager.WinDelay
		// does.
		win.SetActive(false);
		new GameObject("GameManager").AddComponent<GameManager>()._winPanel = win;
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.transform.position = new Vector3(10f, 0f, 0f);
		// Touch passes on this collider, so every object meant to be touched needs one.
		player.AddComponent<Collider2D>();
		Player script = player.AddComponent<Player>();
		script._hp = 100f;
		script._dame = 20f;
		script._mana = new GameObject("Mana").AddComponent<Image>();
		PathologicalGames.PoolManager.Pools["Eff"] = new PathologicalGames.SpawnPool();
		GameObject music = new GameObject("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<DonDestroy>();
		CreateEnemy create = new GameObject("CreateEnemy").AddComponent<CreateEnemy>();
		create.EnemyPrefabs = new GameObject[] { Program.Prefab<enemy0>("enemy"), Program.Prefab<enemy0>("enemy"), Program.Prefab<E1Control>("enemyFire") };
		create.BossPrefabs = new GameObject[] { Program.Prefab<enemy0>("enemy") };
		create.BossPrefabs[0].GetComponent<enemy0>()._hp = 100f;
		return new GameObject("Hitbox").AddComponent<HitEffectTrigger>();
	}

	/// <summary>
	/// Each prefab stays inactive, so Frame never runs its Start or Update and Enemies skips it,
	/// although it stays in live; copies made by Instantiate come out active.
	/// </summary>
	private static GameObject Prefab<T>(string tag) where T : Component, new()
	{
		GameObject prefab = new GameObject(typeof(T).Name) { tag = tag };
		prefab.AddComponent<Collider2D>();
		prefab.AddComponent<T>();
		prefab.SetActive(false);
		return prefab;
	}

	public static GameObject[] Enemies() => GameObject.live.Where(g => g.activeSelf && (g.tag == "enemy" || g.tag == "enemyFire")).ToArray();

	/// <summary>
	/// Moves the trigger onto other first, so code that compares their positions sees them
	/// together, then calls OnTriggerEnter2D with other's collider on every component of the
	/// trigger's object.
	/// </summary>
	public static void Touch(Component trigger, GameObject other)
	{
		trigger.transform.position = other.transform.position;
		trigger.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
	}

	public static void Play(HitEffectTrigger hitbox)
	{
		// Starting at -1 lets a CurrentTurn of 0 print as Wave 1.
		int shown = -1;
		// At most 1000 frames, which is 100 s of game time.
		for (int frame = 0; frame < 1000 && !GameManager.Instace._winPanel.activeSelf; frame++)
		{
			MonoBehaviour.Frame(0.1f);
			GameObject[] enemies = Program.Enemies();
			// Frames between waves have no live enemies, so nothing is hit or printed.
			if (enemies.Length == 0)
			{
				continue;
			}
			if (CreateEnemy.Instance.CurrentTurn > shown)
			{
				shown = CreateEnemy.Instance.CurrentTurn;
				Console.WriteLine("Wave " + (shown + 1) + " spawned at x " + string.Join(", ", enemies.Select(e => e.transform.position.x)));
			}
			// Each live enemy is touched once per frame, so a 40-hp enemy0 taking 20 per hit dies
			// on its second frame.
			foreach (GameObject enemy in enemies)
			{
				Program.Touch(hitbox, enemy);
			}
			Console.WriteLine("Mana after hits: " + Player.instance._mana.fillAmount);
		}
		Console.WriteLine("Level index " + GameManager._idLevel + ", win " + GameManager._win + ", CountLv " + PlayerPrefs.GetInt("CountLv"));
	}
}
