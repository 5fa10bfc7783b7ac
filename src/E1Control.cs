using System;
using UnityEngine;

public class E1Control : MonoBehaviour
{
	public float _aIType;

	public float _speed;

	public void Init(float aIType, float speed)
	{
		this._aIType = aIType;
		this._speed = speed;
	}

	public void hit(float dame)
	{
		CreateEnemy.Instance.CheckCountE();
		UnityEngine.Object.Destroy(base.gameObject);
	}
}
