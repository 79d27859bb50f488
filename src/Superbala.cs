/*
 * Moves a pickup along its local −x axis at 10 units per second. It destroys itself on contact
 * with the player. corpo grants 10 special shots when it collides with an object tagged SuperBala.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Superbala : MonoBehaviour
{
	public float velocidade;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		velocidade = 10 * Time.deltaTime;
		transform.Translate(-velocidade, 0, 0);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Jogador")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
