/*
 * Moves a bomb along its local −z axis at 10 units per second. When it touches the player it
 * destroys itself and spawns an explosao.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Bomba : MonoBehaviour
{
	public float c;

	public GameObject explosao;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		c = 10 * Time.deltaTime;
		transform.Translate(0, 0, -c);
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "Jogador")
		{
			UnityEngine.Object.Destroy(gameObject);
			UnityEngine.Object.Instantiate(explosao, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
