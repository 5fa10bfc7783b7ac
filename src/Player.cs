/*
 * Player data: Awake sets the static instance, and hit subtracts damage from hp, which can go
 * negative.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
	public static Player instance;

	public float _hp;

	public float _dame;

	public Image _mana;

	private void Awake()
	{
		Player.instance = this;
	}

	public void hit(float dame)
	{
		this._hp -= dame;
	}
}
