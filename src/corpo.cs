/*
 * Controls the player ship and owns the shared game state: health vidaHeroi and score pontuacao.
 * Other classes read both statics and change them directly. Movement combines device tilt, WASD
 * keys and on-screen Up/Down repeat buttons. Update loads the fimJogo scene once health reaches
 * zero, and touching a deadEnd does the same immediately.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class corpo : MonoBehaviour
{
	public float velocidadeFrente;

	public float velocidadeLado;

	/// <summary>
	/// Static and uncapped: enemy contacts subtract 10, and inconeAlien adds 30, which can take it
	/// above 100.
	/// </summary>
	public static int vidaHeroi;

	public static int pontuacao;

	public float posiX;

	public float posiY;

	public float posiX1;

	public float posiY1;

	public float altura;

	public float largura;

	public GUISkin perSkin;

	public virtual void Start()
	{
		vidaHeroi = 100;
		pontuacao = 0;
		altura = 0.25F * Screen.width;
		largura = 1.5F * Screen.height;
		posiX = (Screen.width / 4) - (largura / 2);
		posiY = (Screen.height / 5) - (altura / 2);
		posiX1 = (Screen.width / 4) - (largura / 2);
		posiY1 = (Screen.height / 1.3F) - (altura / 2);
	}

	public virtual void Update()
	{
		velocidadeFrente = 8 * Time.deltaTime;
		velocidadeLado = 8 * Time.deltaTime;
		// Tilt gives up to 25 units per second per axis. It is scaled by deltaTime, so it stops
		// while paused.
		transform.Translate((Input.acceleration.x * 25) * Time.deltaTime, (Input.acceleration.y * 25) * Time.deltaTime, 0);
		if (Input.GetKey("d"))
		{
			// Horizontal keys use velocidadeFrente and vertical keys use velocidadeLado. Both are
			// 8 units per second.
			transform.Translate(velocidadeFrente, 0, 0);
		}
		if (Input.GetKey("a"))
		{
			transform.Translate(-velocidadeFrente, 0, 0);
		}
		if (Input.GetKey("s"))
		{
			transform.Translate(0, -velocidadeLado, 0);
		}
		if (Input.GetKey("w"))
		{
			transform.Translate(0, velocidadeLado, 0);
		}
		// From 100, ten Inimigo or Inimigo1 hits bring this to 0.
		if (vidaHeroi > 0)
		{
		}
		else
		{
			Application.LoadLevel("fimJogo");
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = perSkin;
		// RepeatButton returns true every OnGUI pass while held. The step uses velocidadeFrente
		// from the latest Update.
		if (GUI.RepeatButton(new Rect(posiX, posiY, largura, altura), "Up"))
		{
			transform.Translate(0, velocidadeFrente, 0);
		}
		GUI.skin = perSkin;
		if (GUI.RepeatButton(new Rect(posiX1, posiY1, largura, altura), "Down"))
		{
			transform.Translate(0, -velocidadeFrente, 0);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Inimigo")
		{
			vidaHeroi -= 10;
		}
		if (collision.gameObject.tag == "Inimigo1")
		{
			vidaHeroi -= 10;
		}
		if (collision.gameObject.tag == "SuperBala")
		{
			// Adds 10 special shots to arma1's shared counter.
			arma1.contMunicao += 10;
		}
		if (collision.gameObject.tag == "deadEnd")
		{
			Application.LoadLevel("fimJogo");
		}
	}

	public virtual void Main()
	{
	}
}
