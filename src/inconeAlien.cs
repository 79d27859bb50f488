/*
 * Moves a health pickup along its local −x axis at 10 units per second. On player contact it adds
 * 30 to corpo.vidaHeroi, with no upper limit, and then destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class inconeAlien : MonoBehaviour
{
	public float velocidadeIcone;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		velocidadeIcone = 10 * Time.deltaTime;
		transform.Translate(-velocidadeIcone, 0, 0);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Jogador")
		{
			UnityEngine.Object.Destroy(gameObject);
			corpo.vidaHeroi += 30;
		}
	}

	public virtual void Main()
	{
	}
}
