/*
 * Plays mainMusic on the attached AudioSource and restarts it whenever it stops, so the track
 * loops.
 */
using System;
using UnityEngine;

[Serializable]
public class b : MonoBehaviour
{
	public AudioClip mainMusic;

	public virtual void Start()
	{
		audio.clip = mainMusic;
		audio.Play();
	}

	public virtual void Update()
	{
		if (!audio.isPlaying)
		{
			audio.clip = mainMusic;
			audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
