/*
 * Draws the HUD with three GUI buttons whose bodies are empty: a frame, a health bar sized from
 * corpo.vidaHeroi, and a score label from corpo.pontuacao. Start fixes the frame and score boxes
 * to the screen size, while Update resizes the bar every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class BarraVida : MonoBehaviour
{
	public float posiX;

	public float posiY;

	public float altura;

	public float largura;

	public GUISkin perSkin;

	public float posiX1;

	public float posiY1;

	public float altura1;

	public float largura1;

	public GUISkin perSkin1;

	/// <summary>
	/// Holds a fraction of health, rewritten every frame in Update.
	/// </summary>
	public float porcentagem;

	public float posiX2;

	public float posiY2;

	public float altura2;

	public float largura2;

	public GUISkin perSkin2;

	public virtual void Start()
	{
		porcentagem = corpo.vidaHeroi;
		altura = 0.2F * Screen.width;
		largura = 0.25F * Screen.width;
		posiX = (Screen.width / 1.2F) - (largura / 2);
		// Screen.height / 5 is integer division, so the result is truncated before the
		// subtraction.
		posiY = (Screen.height / 5) - (altura / 2);
		altura2 = 0.2F * Screen.width;
		largura2 = 0.25F * Screen.width;
		// This line uses largura rather than largura2, but both hold 0.25 × Screen.width, so the
		// offset is the same.
		posiX2 = (Screen.width / 1.25F) - (largura / 2);
		posiY2 = (Screen.height / 4.5F) - (altura / 2);
	}

	public virtual void Update()
	{
		// Worked example: vidaHeroi 100 gives 0.04. Then largura1 = 0.04/0.23 × 480 ≈ 83.5 pixels
		// on a screen 480 pixels high. Health above 100 widens the bar further.
		porcentagem = 0.0004F * corpo.vidaHeroi;
		altura1 = 0.03F * Screen.width;
		largura1 = (porcentagem / 0.23F) * Screen.height;
		posiX1 = (Screen.width / 1.32F) - ((largura1 / 2) * porcentagem);
		posiY1 = (Screen.height / 5.8F) - (altura1 / 2);
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), string.Empty))
		{
		}
		GUI.skin = perSkin1;
		if (GUI.Button(new Rect(posiX1, posiY1, largura1, altura1), string.Empty))
		{
		}
		GUI.skin = perSkin2;
		// RuntimeServices.op_Addition concatenates the text with the integer score.
		if (GUI.Button(new Rect(posiX2, posiY2, largura2, altura2), RuntimeServices.op_Addition("Score: ", corpo.pontuacao)))
		{
		}
	}

	public virtual void Main()
	{
	}
}
