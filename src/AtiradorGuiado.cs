using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Keeps this object turned toward target every frame.
/// </summary>
[Serializable]
public class AtiradorGuiado : MonoBehaviour
{
	public Transform target;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
