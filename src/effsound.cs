/*
 * Plays or stops the clip at the given index of _Audio on this object's AudioSource.
 */
using UnityEngine;

public class effsound : MonoBehaviour 
{
	public AudioClip[] _Audio;
	public void SoundPlay (int SoundNumber)
	{
		audio.clip = _Audio[SoundNumber];
		audio.Play();
	}

	public void Soundstop (int SoundNumber)
	{
		audio.clip = _Audio[SoundNumber];
		audio.Stop();
	}

	void Start ()
	{


	}

	void Update () 
	{
	
	}
}
