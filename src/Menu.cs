/*
 * Draws the main menu as three skinned, untitled GUI buttons: play (loads the terreno scene),
 * instructions, and quit.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Menu : MonoBehaviour
{
	public float posiX;

	public float posiY;

	public float altura;

	public float largura;

	public GUISkin perSkin;

	public GUISkin instrucoes;

	public GUISkin sair;

	public virtual void Start()
	{
		// Height comes from the screen width and width from the screen height. On an 800×480
		// screen that gives 120 × 134.4.
		altura = 0.15F * Screen.width;
		largura = 0.28F * Screen.height;
		// Screen.width / 2 is integer division. Then half the button width is subtracted to centre
		// it horizontally.
		posiX = (Screen.width / 2) - (largura / 2);
		posiY = (Screen.height / 1.6F) - (altura / 2);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		if (GUI.Button(new Rect(posiX, posiY, largura, altura / 1.7F), string.Empty))
		{
			Application.LoadLevel("terreno");
		}
		GUI.skin = instrucoes;
		// This button is twice as wide and its x is divided by 1.2, so it sits left of the centred
		// column.
		if (GUI.Button(new Rect(posiX / 1.2F, posiY + (altura / 3), largura * 2, altura / 1.7F), string.Empty))
		{
			Application.LoadLevel("Instrucoes");
		}
		GUI.skin = sair;
		if (GUI.Button(new Rect(posiX, posiY + (0.8F * altura), largura, altura / 1.9F), string.Empty))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
