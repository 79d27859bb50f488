/*
 * Runs the end-of-game screen. It shows the final score from corpo.pontuacao and a persisted high
 * score, and offers restart and quit buttons. Update merges the current score into the PlayerPrefs
 * value under the HighScore key, and OnGUI reads that stored value back for display.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MenuS : MonoBehaviour
{
	public GUIText TextoScore;

	public GUIText TextoHighScore;

	/// <summary>
	/// Filled from PlayerPrefs each frame. Its current value is the default when the key does not
	/// exist yet.
	/// </summary>
	public int HighScore;

	public float posiX;

	public float posiY;

	public float altura;

	public float largura;

	public GUISkin recomecar;

	public GUISkin sair;

	public virtual void Start()
	{
		altura = 0.15F * Screen.width;
		largura = 0.28F * Screen.height;
		posiX = (Screen.width / 2.4F) - (largura / 2);
		posiY = (Screen.height / 1.2F) - (altura / 2);
	}

	public virtual void Update()
	{
		HighScore = PlayerPrefs.GetInt("HighScore", HighScore);
		// Only a strictly higher score replaces the stored one. Either branch writes the key, so
		// it exists after the first frame.
		if (HighScore < corpo.pontuacao)
		{
			HighScore = corpo.pontuacao;
			PlayerPrefs.SetInt("HighScore", HighScore);
		}
		else
		{
			PlayerPrefs.SetInt("HighScore", HighScore);
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = recomecar;
		// GUIText fields must be assigned in the inspector. The text is rebuilt on every OnGUI
		// call.
		TextoScore.text = RuntimeServices.op_Addition("Score:", corpo.pontuacao);
		TextoHighScore.text = RuntimeServices.op_Addition("HighScore:", PlayerPrefs.GetInt("HighScore", HighScore));
		if (GUI.Button(new Rect(posiX, posiY, largura, altura / 1.9F), string.Empty))
		{
			Application.LoadLevel("terreno");
		}
		GUI.skin = sair;
		// Scaling posiX by 1.5 places the quit button to the right of restart. On an 800×480
		// screen that is about 252 versus 168.
		if (GUI.Button(new Rect(posiX * 1.5F, posiY, largura, altura / 1.9F), string.Empty))
		{
			Application.Quit();
		}
	}

	public virtual void Main()
	{
	}
}
