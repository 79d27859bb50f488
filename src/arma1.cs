/*
 * Provides the fire button. Each press spawns a balaAzul while special ammo remains, otherwise the
 * plain projetil. Firing only works while pause.controlePause is true, that is, while the game is
 * running.
 */
using System;
using UnityEngine;

[Serializable]
public class arma1 : MonoBehaviour
{
	public GameObject projetil;

	public GameObject balaAzul;

	/// <summary>
	/// Static so that corpo can add 10 per SuperBala pickup. Reset to 0 in Start.
	/// </summary>
	public static int contMunicao;

	public float posiX;

	public float posiY;

	public float altura;

	public float largura;

	public GUISkin perSkin;

	public AudioClip stiro;

	public virtual void Start()
	{
		contMunicao = 0;
		altura = 0.5F * Screen.width;
		largura = 0.7F * Screen.height;
		posiX = (Screen.width / 1.2F) - (largura / 2);
		posiY = (Screen.height / 2) - (altura / 2);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		// GUI.Button is evaluated first, so the button is drawn even while paused. A click during
		// the pause is swallowed.
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), string.Empty) && pause.controlePause)
		{
			if (contMunicao > 0)
			{
				UnityEngine.Object.Instantiate(balaAzul, transform.position, transform.rotation);
				contMunicao -= 1;
			}
			else
			{
				UnityEngine.Object.Instantiate(projetil, transform.position, transform.rotation);
			}
		}
	}

	public virtual void Main()
	{
	}
}
