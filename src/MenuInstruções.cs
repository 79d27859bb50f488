/*
 * Draws a single skinned button near the top-left corner that returns to the MenuP scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MenuInstruções : MonoBehaviour
{
	public GUISkin perSkin;

	public float altura;

	public float largura;

	public float posiX;

	public float posiY;

	public virtual void Start()
	{
		altura = 0.1F * Screen.width;
		largura = 0.28F * Screen.height;
		// Integer division by 15, minus half the width. On narrow screens the result can be
		// negative, so the button starts partly off-screen.
		posiX = (Screen.width / 15) - (largura / 2);
		posiY = (Screen.height / 10) - (altura / 2);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), string.Empty))
		{
			Application.LoadLevel("MenuP");
		}
	}

	public virtual void Main()
	{
	}
}
