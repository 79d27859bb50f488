using System;
using Boo.Lang.Runtime;
using UnityEngine;

#pragma warning disable 1591

[System.Serializable]
public class planeta : MonoBehaviour
{
	public float velo;
	public float rotatio;

	public void Start()
	{

	}
	public void Update()
	{
		// Both fields are overwritten every frame, so values set in the Inspector have no effect.
		this.velo = (float)5 * Time.deltaTime;
		this.rotatio = (float)2 * Time.deltaTime;
		// Local-space move of 5 units per second toward negative x.
		base.transform.Translate(-this.velo, (float)0, (float)0);
		base.transform.Rotate((float)0, -this.rotatio, (float)0);
		return;
	}
	public void Main()
	{

	}
}
#pragma warning restore 1591
