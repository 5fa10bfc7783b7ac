/*
 * Fire enemy holding an AI type and speed; any hit, whatever the damage, tells CreateEnemy and
 * destroys it.
 */
using System;
using UnityEngine;

public class E1Control : MonoBehaviour
{
	public float _aiType;

	public float _speed;

	public void Init(float aiType, float speed)
	{
		this._aiType = aiType;
		this._speed = speed;
	}

	public void hit(float dame)
	{
		CreateEnemy.Instance.CheckCountE();
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
