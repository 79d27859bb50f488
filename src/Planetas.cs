/*
 * Moves an object 2 units per second along its local x axis, spins it, and then turns it to face
 * target every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Planetas : MonoBehaviour
{
	public float velocidadeBala;

	public float velocidadeBala1;

	public Transform target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		velocidadeBala = 2 * Time.deltaTime;
		velocidadeBala1 = 720 * Time.deltaTime;
		// Translate works in local space, so the step follows the orientation left by the previous
		// frame's LookAt.
		transform.Translate(velocidadeBala, 0, 0);
		transform.Rotate(velocidadeBala1, 0, 0);
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
