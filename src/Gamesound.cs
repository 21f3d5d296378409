/*
 * Plays or stops clips from the Sound array on this object's AudioSource, choosing each clip by
 * its index.
 */
using UnityEngine;

public class Gamesound : MonoBehaviour
{
	public AudioClip[] Sound;

	public void SoundPlay (int SoundNumber)
	{
		audio.clip = Sound [SoundNumber];
		
		audio.Play ();
	}

	public void stop (int Number)
	{
		audio.clip = Sound [Number];

		audio.Stop ();
	}

	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
