/*
 * Drives an asteroid that drifts along its local negative x axis and loses hit points when it is
 * struck. OnCollisionEnter only changes vidaAsteroid and the static score in corpo. Update checks
 * vidaAsteroid each frame and, once it is zero or below, destroys the object and spawns either a
 * vida pickup or three asteroidOutro copies. Contact with the player or a parede2 wall removes the
 * asteroid at once, and in those cases nothing is spawned.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Asteroid3 : MonoBehaviour
{
	public GameObject asteroidOutro;

	public float velocidadeBala;

	/// <summary>
	/// Hit points, set to 3 in Start, so three Bala hits or one SuperBala hit are needed.
	/// </summary>
	public float vidaAsteroid;

	public GameObject faisca;

	public GameObject vida;

	/// <summary>
	/// Sampled again every frame in Update, so the drop roll uses that frame's value.
	/// </summary>
	public float vidaChance;

	public virtual void Start()
	{
		vidaAsteroid = 3;
	}

	public virtual void Update()
	{
		// Random.value lies in [0,1], so the test `> 0.98` below succeeds about 2% of the time.
		vidaChance = Random.value;
		velocidadeBala = 10 * Time.deltaTime;
		transform.Translate(-velocidadeBala, 0, 0);
		if (vidaAsteroid > 0)
		{
		}
		else
		{
			// Destroy is deferred to the end of the frame, so transform.position is still valid
			// for the Instantiate calls that follow.
			UnityEngine.Object.Destroy(gameObject);
			if (vidaChance > 0.98F)
			{
				UnityEngine.Object.Instantiate(vida, transform.position, transform.rotation);
			}
			else
			{
				// Multiplying the position by 0.99 and 0.98 pulls those copies slightly toward the
				// world origin, so the three fragments do not overlap exactly.
				UnityEngine.Object.Instantiate(asteroidOutro, transform.position * 0.99F, transform.rotation);
				UnityEngine.Object.Instantiate(asteroidOutro, transform.position * 0.98F, transform.rotation);
				UnityEngine.Object.Instantiate(asteroidOutro, transform.position, transform.rotation);
			}
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "SuperBala")
		{
			// Setting the value to zero hands the kill to the next Update, which performs the drop
			// roll.
			vidaAsteroid = 0;
			corpo.pontuacao += 5;
		}
		if (collision.gameObject.tag == "Bala")
		{
			vidaAsteroid -= 1;
			corpo.pontuacao += 5;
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
