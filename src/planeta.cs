/*
 * Each frame, slides the object along its local negative X axis and turns it about local Y.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class planeta : MonoBehaviour
{
	public float velo;
	public float rotatio;

	public void Start()
	{

	}
	public void Update()
	{
		// Scaling by deltaTime gives per-second rates of 5 units and 2 degrees at any frame rate.
		velo = 5 * Time.deltaTime;
		rotatio = 2 * Time.deltaTime;
		transform.Translate(-velo, 0, 0);
		transform.Rotate(0, -rotatio, 0);
	}
	public void Main()
	{

	}
}
