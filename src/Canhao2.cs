/*
 * Each frame it spawns projetilOutro with about a 0.5% chance. This happens only after Canhao has
 * spawned more than 100 projectiles.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Canhao2 : MonoBehaviour
{
	public GameObject projetilOutro;

	public float contMunicao;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		contMunicao = Random.value;
		if (contMunicao <= 0.995F)
		{
		}
		else if (Canhao.asteroides <= 100)
		{
		}
		else
		{
			contMunicao = 0;
			UnityEngine.Object.Instantiate(projetilOutro, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
