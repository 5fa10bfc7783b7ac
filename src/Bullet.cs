/*
 * Flies a projectile along its local x axis, hurts the player on contact, and destroys itself on
 * that hit or once x leaves -16 to 44.
 */
using System;
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public float _speed;

	public float _dame;

	private void Update()
	{
		// A negative speed moves it left.
		base.transform.Translate(new Vector3(this._speed, 0f, 0f) * Time.deltaTime);
		if (base.transform.position.x < -16f || base.transform.position.x > 44f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == "Player")
		{
			Player.instance.hit(this._dame);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	public void Init(float dame)
	{
		this._dame = dame;
	}
}
