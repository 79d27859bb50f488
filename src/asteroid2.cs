/*
 * Drives the smaller asteroid fragment. Any Bala or SuperBala hit destroys it for 5 points, with
 * about a 2% chance to drop a superBala pickup. Three Inimigo contacts also kill it through
 * Update, which then awards 5 points. The player or a parede2 wall removes it without score.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class asteroid2 : MonoBehaviour
{
	public float velocidadeBala;

	public float vidaAsteroid;

	public float chance;

	public GameObject superBala;

	public GameObject faisca;

	public virtual void Start()
	{
		vidaAsteroid = 3;
	}

	public virtual void Update()
	{
		chance = Random.value;
		velocidadeBala = 10 * Time.deltaTime;
		transform.Translate(-velocidadeBala, 0, 0);
		if (vidaAsteroid > 0)
		{
		}
		else
		{
			// This branch runs once, because the deferred Destroy stops further Update calls after
			// this frame.
			UnityEngine.Object.Destroy(gameObject);
			corpo.pontuacao += 5;
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "SuperBala")
		{
			UnityEngine.Object.Destroy(gameObject);
			corpo.pontuacao += 5;
			// chance comes from the last Update, so the drop rate is about 2% per kill.
			if (chance > 0.98F)
			{
				UnityEngine.Object.Instantiate(superBala, transform.position, transform.rotation);
			}
		}
		if (collision.gameObject.tag == "Bala")
		{
			UnityEngine.Object.Destroy(gameObject);
			corpo.pontuacao += 5;
			if (chance > 0.98F)
			{
				UnityEngine.Object.Instantiate(superBala, transform.position, transform.rotation);
			}
		}
		if (collision.gameObject.tag == "Jogador")
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(faisca, transform.position, transform.rotation);
		}
		if (collision.gameObject.tag == "Inimigo")
		{
			vidaAsteroid -= 1;
		}
		if (collision.gameObject.tag == "parede2")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
