/*
 * A spawner like Canhao2, with a rarer roll (about 0.1% per frame). It fires only after Canhao's
 * shared count passes 150.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class a : MonoBehaviour
{
	public GameObject projetil;

	public float contMunicao;

	public static float asteroides;

	public virtual void Start()
	{
		asteroides = 0;
	}

	public virtual void Update()
	{
		contMunicao = Random.value;
		if (contMunicao <= 0.999F)
		{
		}
		else if (Canhao.asteroides <= 150)
		{
		}
		else
		{
			contMunicao = 0;
			UnityEngine.Object.Instantiate(projetil, transform.position, transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
