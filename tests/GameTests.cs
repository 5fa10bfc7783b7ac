/*
 * xUnit tests drive the scene that Program builds through MonoBehaviour.Frame and Touch, checking
 * waves, the win, mana, bullets and music. The constructor resets the game's statics and rebuilds
 * the scene, and xUnit runs it once for each test. NextWave advances time until the next wave is
 * live and returns its enemies.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests, which share the game's statics, never run in parallel.
public class GameTests
{
	private readonly HitEffectTrigger hitbox;

	public GameTests()
	{
		GameObject.live.Clear();
		// Without this, the music object made by Scene would find the previous test's instance and
		// destroy itself, as SecondMusicObjectDestroysItself shows.
		DonDestroy.instance = null;
		// Play's win path sets these two, and the first test expects _idLevel 1 and _win true
		// afterwards.
		GameManager._idLevel = 0;
		GameManager._win = false;
		// The first test expects a win to raise 0 to 1, and the second sets 5 and expects it kept.
		PlayerPrefs.SetInt("CountLv", 0);
		this.hitbox = Program.Scene();
	}

	// Seven frames of 0.1 s pass the 0.5 s before a wave, whatever the float clock rounds to.
	private static GameObject[] NextWave()
	{
		for (int i = 0; i < 7; i++)
		{
			MonoBehaviour.Frame(0.1f);
		}
		return Program.Enemies();
	}

	[Fact]
	public void LevelSpawnsItsWavesAndEndsInTheWin()
	{
		GameObject[] wave = GameTests.NextWave();
		// Both enemies are 20 units from the player at x 10: 10 + 20 = 30 and 10 - 20 = -10.
		Assert.Equal(new[] { 30f, -10f }, wave.Select(e => e.transform.position.x));
		Assert.All(wave, e => Assert.Equal(40f, e.GetComponent<enemy0>()._hp));
		// Two touches each take 40 hp to 0 and kill both enemies, so the next wave can come.
		foreach (GameObject enemy in wave.Concat(wave))
		{
			Program.Touch(this.hitbox, enemy);
		}
		Assert.Equal(2, GameTests.NextWave().Count(e => e.tag == "enemyFire"));
		Program.Play(this.hitbox);
		Assert.True(GameManager.Instace._winPanel.activeSelf);
		Assert.True(GameManager._win);
		Assert.Equal(1, GameManager._idLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("CountLv"));
	}

	[Fact]
	public void WaveWaitsForItsLastEnemyAndReplayKeepsCountLv()
	{
		PlayerPrefs.SetInt("CountLv", 5);
		GameObject[] wave = GameTests.NextWave();
		Program.Touch(this.hitbox, wave[0]);
		Program.Touch(this.hitbox, wave[0]);
		// With only wave[0] dead, no new wave comes; the survivor is still the only enemy.
		Assert.Equal(new[] { wave[1] }, GameTests.NextWave());
		Program.Play(this.hitbox);
		Assert.Equal(1, GameManager._idLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("CountLv"));
	}

	[Fact]
	public void SwingFillsManaHurtsEnemiesAndFacesAway()
	{
		GameObject[] wave = GameTests.NextWave();
		Program.Touch(this.hitbox, wave[0]);
		Assert.Equal(0.2f, Player.instance._mana.fillAmount, 4);
		Assert.Equal(20f, wave[0].GetComponent<enemy0>()._hp);
		// The newest live object has y 0 after hitting the enemy at x 30, right of the player, and
		// 180 after hitting the one at x -10 on the left.
		Assert.Equal(0f, GameObject.live.Last().transform.eulerAngles.y);
		Program.Touch(this.hitbox, wave[1]);
		Assert.Equal(180f, GameObject.live.Last().transform.eulerAngles.y);
		// These second hits kill both enemies, so the next wave brings the two fire enemies.
		Program.Touch(this.hitbox, wave[0]);
		Program.Touch(this.hitbox, wave[1]);
		GameObject[] fire = GameTests.NextWave();
		Player.instance._mana.fillAmount = 0f;
		Program.Touch(this.hitbox, fire[0]);
		Assert.Equal(0.7f, Player.instance._mana.fillAmount, 4);
		Program.Touch(this.hitbox, fire[1]);
		// A second 0.7 would give 1.4, and Image.fillAmount clamps it to 1.
		Assert.Equal(1f, Player.instance._mana.fillAmount);
	}

	[Fact]
	public void BulletMovesAndHurtsThePlayer()
	{
		Bullet bullet = new GameObject().AddComponent<Bullet>();
		bullet.Init(15f);
		bullet._speed = 5f;
		MonoBehaviour.Frame(0.1f);
		// Speed 5 times one frame of 0.1 s gives 0.5 along x from the origin.
		Assert.Equal(0.5f, bullet.transform.position.x, 4);
		Program.Touch(bullet, Player.instance.gameObject);
		// Init(15f) takes 15 from the player's 100 hp, and the bullet is removed after the hit.
		Assert.Equal(85f, Player.instance._hp);
		Assert.DoesNotContain(bullet.gameObject, GameObject.live);
	}

	[Fact]
	public void BulletLeavesPastX44AndPassesOtherObjects()
	{
		Bullet bullet = new GameObject().AddComponent<Bullet>();
		bullet._speed = 5f;
		Program.Touch(bullet, CreateEnemy.Instance.EnemyPrefabs[0]);
		// A touch on an object that is not the player leaves the bullet alive.
		Assert.Contains(bullet.gameObject, GameObject.live);
		bullet.transform.position = new Vector3(43.9f, 0f, 0f);
		MonoBehaviour.Frame(0.1f);
		// One frame moves it 0.5 from 43.9 to 44.4, past 44, so it is removed.
		Assert.DoesNotContain(bullet.gameObject, GameObject.live);
	}

	[Fact]
	public void MusicTurnsSoundOnAndOff()
	{
		DonDestroy.instance.SoundOn();
		Assert.Equal(0f, DonDestroy.instance.GetComponent<AudioSource>().volume);
		DonDestroy.instance.SoundOff();
		Assert.Equal(0.3f, DonDestroy.instance.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void SecondMusicObjectDestroysItself()
	{
		DonDestroy first = DonDestroy.instance;
		GameObject second = new GameObject();
		second.AddComponent<DonDestroy>();
		// The second DonDestroy finds an instance already set and removes its own object, leaving
		// the first in place.
		Assert.DoesNotContain(second, GameObject.live);
		Assert.Same(first, DonDestroy.instance);
		Assert.Contains(first.gameObject, GameObject.live);
	}
}
