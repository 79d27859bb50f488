/*
 * Spawns projetil objects at random from the cannon's position. It also counts them in the static
 * asteroides, which Canhao2 and a read as a difficulty gate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Canhao : MonoBehaviour
{
	public GameObject projetil;

	public float contMunicao;

	/// <summary>
	/// This counter is static and shared across scenes, which is why Start resets it to zero.
	/// </summary>
	public static float asteroides;

	public virtual void Start()
	{
		asteroides = 0;
	}

	public virtual void Update()
	{
		contMunicao = Random.value * Time.deltaTime;
		// Both sides are scaled by deltaTime, so this is equivalent to Random.value > 0.996 (about
		// 0.4% per frame). When the game is paused, deltaTime is 0, 0 ≤ 0 holds, and nothing
		// spawns.
		if (contMunicao <= 0.996F * Time.deltaTime)
		{
		}
		else
		{
			contMunicao = 0;
			UnityEngine.Object.Instantiate(projetil, transform.position, transform.rotation);
			asteroides += 1;
		}
	}

	public virtual void Main()
	{
	}
}
