using UnityEngine;

public class mainSoundManager : MonoBehaviour
{

	public AudioClip[] Sound;

	/// <summary>
	/// Plays the clip at SoundNumber on this object's AudioSource, replacing any clip already
	/// playing; the index must lie within Sound.
	/// </summary>
	public void SoundPlay (int SoundNumber)
	{
		audio.clip = Sound [SoundNumber];
		
		audio.Play ();
	}
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
