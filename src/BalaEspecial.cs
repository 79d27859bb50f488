/*
 * Moves a projectile along its local +x axis at 20 units per second. On contact it spawns a faisca
 * effect when it hits Inimigo, and it destroys itself when it touches the player or a parede wall.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class BalaEspecial : MonoBehaviour
{
	public float velocidadeBala;

	public GameObject faisca;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		velocidadeBala = 20 * Time.deltaTime;
		transform.Translate(velocidadeBala, 0, 0);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// The projectile is not destroyed here, so it keeps flying after it hits an enemy.
		if (collision.gameObject.tag == "Inimigo")
		{
			UnityEngine.Object.Instantiate(faisca, transform.position, transform.rotation);
		}
		if (collision.gameObject.tag == "Jogador")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (collision.gameObject.tag == "parede")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
