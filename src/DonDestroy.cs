/*
 * Keeps the first instance alive across scene loads and destroys later copies; SoundOn mutes its
 * AudioSource, while SoundOff sets the volume to 0.3.
 */
using System;
using UnityEngine;

public class DonDestroy : MonoBehaviour
{
	public static DonDestroy instance;

	private void Awake()
	{
		if (DonDestroy.instance != null)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			DonDestroy.instance = this;
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
		}
	}

	public void SoundOn()
	{
		base.GetComponent<AudioSource>().volume = 0f;
	}

	public void SoundOff()
	{
		base.GetComponent<AudioSource>().volume = 0.3f;
	}
}
