/*
 * Spawns a level's enemies wave by wave from a text resource, one wave per line. Each spawned
 * enemy raises a counter that CheckCountE lowers, and when the counter reaches zero the next wave
 * follows after 0.5 s. After the last line, the level index advances, the highest level reached is
 * saved, and the game manager is told of the win.
 */
using System;
using UnityEngine;

public class CreateEnemy : MonoBehaviour
{
	public static CreateEnemy Instance;

	public GameObject[] EnemyPrefabs;

	public GameObject[] BossPrefabs;

	private int CountTurn;

	public int CurrentTurn;

	private int countEnemy;

	private string[] TextTurn;

	private void Awake()
	{
		CreateEnemy.Instance = this;
	}

	private void Start()
	{
		Invoke("CreateMap", 0.5f);
	}

	public void CreateMap()
	{
		// CountTurn is zero only before the first load, so the resource is read once per level;
		// for _idLevel 0 it loads map1.
		if (this.CountTurn == 0)
		{
			TextAsset textAsset = Resources.Load("map" + (GameManager._idLevel + 1).ToString()) as TextAsset;
			this.TextTurn = textAsset.ToString().TrimEnd().Split(new char[]
			{
				'\n'
			});
			this.CountTurn = this.TextTurn.Length;
			this.CurrentTurn = 0;
			this.countEnemy = 0;
		}
		if (this.CurrentTurn < this.CountTurn)
		{
			string[] entries = this.TextTurn[this.CurrentTurn].Split(new char[]
			{
				';'
			});
			for (int i = 0; i < entries.Length; i++)
			{
				string[] fields = entries[i].Split(new char[]
				{
					','
				});
				int code = Convert.ToInt32(fields[0]);
				// Codes of 20 or more pick BossPrefabs[code - 20], so code 21 spawns the second
				// boss.
				if (code >= 20)
				{
					UnityEngine.Object.Instantiate(this.BossPrefabs[code - 20]);
					this.countEnemy++;
				}
				else if (code == 2)
				{
					float aiType = float.Parse(fields[1]);
					float speed = float.Parse(fields[2]);
					float x = float.Parse(fields[3]);
					GameObject projectile = UnityEngine.Object.Instantiate(this.EnemyPrefabs[code]);
					// x comes from the entry and y is random between -6.5 and 0.5.
					projectile.transform.position = new Vector3(x, UnityEngine.Random.Range(-6.5f, 0.5f), 0f);
					projectile.GetComponent<E1Control>().Init(aiType, speed);
					this.countEnemy++;
				}
				else
				{
					float hp = float.Parse(fields[1]);
					float id = float.Parse(fields[2]);
					float x = float.Parse(fields[3]);
					GameObject enemy = UnityEngine.Object.Instantiate(this.EnemyPrefabs[code]);
					enemy.transform.position = new Vector3(x, UnityEngine.Random.Range(-6.5f, 0.5f), 0f);
					// The third argument is the running spawn count before this enemy.
					enemy.GetComponent<enemy0>().Init(hp, id, this.countEnemy);
					this.countEnemy++;
				}
			}
		}
		else
		{
			Invoke("WinDelay", 1f);
		}
	}

	public void CheckCountE()
	{
		this.countEnemy--;
		if (this.countEnemy <= 0)
		{
			this.CurrentTurn++;
			Invoke("CreateMap", 0.5f);
		}
	}

	private void WinDelay()
	{
		GameManager._idLevel++;
		if (GameManager._idLevel > PlayerPrefs.GetInt("CountLv"))
		{
			PlayerPrefs.SetInt("CountLv", GameManager._idLevel);
		}
		GameManager._win = true;
		GameManager.Instace.WinDelay();
	}
}
