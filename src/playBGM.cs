using UnityEngine;

public class playBGM : MonoBehaviour
{

	public AudioClip[] Sound;

	/// <summary>
	/// SoundNumber must be a valid index into Sound.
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
