/*
 * Spawns a fogo effect at this object every frame while corpo.vidaHeroi is 30 or less.
 */
using System;
using UnityEngine;

[Serializable]
public class fogoCorpo : MonoBehaviour
{
	public GameObject fogo;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (corpo.vidaHeroi <= 30)
		{
			UnityEngine.Object.Instantiate(fogo, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
