/*
 * Keeps the level index and win flag as statics; Awake publishes the instance, and WinDelay shows
 * the win panel.
 */
using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static int _idLevel;

	public static bool _win;

	public static GameManager Instace;

	public GameObject _winPanel;

	private void Awake()
	{
		GameManager.Instace = this;
	}

	public void WinDelay()
	{
		this._winPanel.SetActive(true);
	}
}
