/*
 * A simpler end screen: fixed-size "Recomeçar" and "Sair" buttons below the centre of the screen,
 * plus a score text from corpo.pontuacao.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MenuS1 : MonoBehaviour
{
	public GUIText TextoScore;

	public float posiX;

	public float posiY;

	public float altura;

	public float largura;

	public GUISkin perSkin;

	public virtual void Start()
	{
		// These sizes are in pixels and do not scale with the screen, unlike the other menus.
		altura = 50;
		largura = 70;
		posiX = ((Screen.width / 2) - (largura / 2)) - 50;
		posiY = ((Screen.height / 2) - (altura / 2)) + 110;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		TextoScore.text = RuntimeServices.op_Addition("Score:", corpo.pontuacao);
		if (GUI.Button(new Rect(posiX, posiY, largura, altura), "Recomeçar"))
		{
			Application.LoadLevel("terreno");
		}
		// Offset 100 pixels right of the first button. With width 70 that leaves a 30 pixel gap.
		if (GUI.Button(new Rect(posiX + 100, posiY, largura, altura), "Sair"))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
