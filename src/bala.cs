/*
 * Moves the basic shot along its local +x axis at 50 units per second. It destroys itself on any
 * listed contact. Against Inimigo1 it leaves a pedra, and against Inimigo a faisca.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class bala : MonoBehaviour
{
	public float velocidadeBala;

	public GameObject faisca;

	public GameObject pedra;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		velocidadeBala = 50 * Time.deltaTime;
		transform.Translate(velocidadeBala, 0, 0);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// The shot is consumed here. The Inimigo1 object's own handling is not part of this class.
		if (collision.gameObject.tag == "Inimigo1")
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(pedra, transform.position, transform.rotation);
		}
		if (collision.gameObject.tag == "Inimigo")
		{
			UnityEngine.Object.Destroy(gameObject);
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
