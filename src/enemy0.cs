/*
 * Regular enemy: hit subtracts damage from hp, and at 0 or below reports to CreateEnemy and then
 * destroys itself, so 40 hp falls to two 20-point hits.
 */
using System;
using UnityEngine;

public class enemy0 : MonoBehaviour
{
	public float _hp;

	public float _id;

	public int _index;

	public void Init(float hp, float id, int index)
	{
		this._hp = hp;
		this._id = id;
		this._index = index;
	}

	public void hit(float dame)
	{
		this._hp -= dame;
		if (this._hp <= 0f)
		{
			CreateEnemy.Instance.CheckCountE();
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
