/*
 * Drives the large asteroid. A Bala or SuperBala hit destroys it at once, awards 5 points, and
 * either drops a vida pickup (about 2%) or splits it into two asteroid2 pieces. Enemy contact
 * costs hit points, and Update removes the asteroid when they run out, without a split. Player or
 * parede2 contact destroys it directly.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class asteroid : MonoBehaviour
{
	public float velocidadeBala;

	public GameObject asteroid2;

	public float vidaAsteroid;

	public GameObject faisca;

	public GameObject vida;

	/// <summary>
	/// Rolled each Update, so a collision uses the value from the most recent frame.
	/// </summary>
	public float vidaChance;

	public virtual void Start()
	{
		vidaAsteroid = 3;
	}

	public virtual void Update()
	{
		vidaChance = Random.value;
		velocidadeBala = 10 * Time.deltaTime;
		transform.Translate(-velocidadeBala, 0, 0);
		if (vidaAsteroid > 0)
		{
		}
		else
		{
			// Dying from Inimigo contact ends here: there is no score and no spawn.
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Bala")
		{
			// Destroy is deferred, so the position read below is still the asteroid's own.
			UnityEngine.Object.Destroy(gameObject);
			corpo.pontuacao += 5;
			if (vidaChance > 0.98F)
			{
				UnityEngine.Object.Instantiate(vida, transform.position, transform.rotation);
			}
			else
			{
				// One piece at 0.99 × position, nudged toward the world origin, and one in place,
				// so the two do not start stacked.
				UnityEngine.Object.Instantiate(asteroid2, transform.position * 0.99F, transform.rotation);
				UnityEngine.Object.Instantiate(asteroid2, transform.position, transform.rotation);
			}
		}
		// Same outcome as a Bala hit: one hit splits the asteroid regardless of vidaAsteroid.
		if (collision.gameObject.tag == "SuperBala")
		{
			UnityEngine.Object.Destroy(gameObject);
			corpo.pontuacao += 5;
			if (vidaChance > 0.98F)
			{
				UnityEngine.Object.Instantiate(vida, transform.position, transform.rotation);
			}
			else
			{
				UnityEngine.Object.Instantiate(asteroid2, transform.position * 0.99F, transform.rotation);
				UnityEngine.Object.Instantiate(asteroid2, transform.position, transform.rotation);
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
