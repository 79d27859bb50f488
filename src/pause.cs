/*
 * Handles pausing: Escape or a corner button toggles Time.timeScale between 0 and 1 and mirrors
 * the state in the static controlePause. While paused, a full-screen box with resume and quit
 * buttons is drawn. Other classes read controlePause, for example arma1 to block firing.
 */
using System;
using UnityEngine;

[Serializable]
public class pause : MonoBehaviour
{
	public float posiX;

	public float posiY;

	public float posiX1;

	public float posiY1;

	public float altura;

	public float largura;

	public float altura1;

	public float largura1;

	public GUISkin restart;

	public GUISkin sair;

	public GUISkin d;

	/// <summary>
	/// true means the game is running. Start sets it to true, so a new scene always begins
	/// unpaused.
	/// </summary>
	public static bool controlePause;

	public virtual void Start()
	{
		altura = 75;
		largura = 135;
		posiX = (Screen.width / 2) - (largura / 2);
		posiY = ((Screen.height / 5) - (altura / 2)) + 90;
		controlePause = true;
		altura1 = 0.08F * Screen.width;
		largura1 = 0.1F * Screen.height;
		// These offsets subtract the fixed largura and altura (135 and 75), not largura1 and
		// altura1.
		posiX1 = (Screen.width / 6) - (largura / 2);
		posiY1 = (Screen.height / 8) - (altura / 2);
	}

	public virtual void Update()
	{
		// Update still runs at timeScale 0, so Escape can also resume the game.
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
		}
		else if (controlePause)
		{
			Time.timeScale = 0;
			controlePause = false;
		}
		else
		{
			Time.timeScale = 1;
			controlePause = true;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = d;
		if (GUI.Button(new Rect(posiX1, posiY1, largura1, altura1 / 1.5F), string.Empty))
		{
			if (controlePause)
			{
				Time.timeScale = 0;
				controlePause = false;
			}
			else
			{
				Time.timeScale = 1;
				controlePause = true;
			}
		}
		GUI.skin = restart;
		if (controlePause)
		{
		}
		else
		{
			// The box covers the whole screen behind the two buttons drawn next.
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), " ");
			if (GUI.Button(new Rect(posiX, posiY, largura, altura), string.Empty))
			{
				Time.timeScale = 1;
				controlePause = true;
			}
			GUI.skin = sair;
			// Placed 10 pixels below the resume button. On an 800×480 screen: resume at (333,
			// 148), quit at (333, 233).
			if (GUI.Button(new Rect(posiX, posiY + altura + 10, largura, altura), string.Empty))
			{
				Application.Quit();
			}
		}
	}

	public virtual void Main()
	{
	}
}
