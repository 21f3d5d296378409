/*
 * Plays a clip chosen by index from the Sound array on this object's AudioSource, replacing any
 * clip already playing. An index outside the array throws. Awake publishes the instance for
 * INSTENS.
 */
using UnityEngine;
public class SoundManager : MonoBehaviour {
	
	public AudioClip[] Sound;
	private static SoundManager S_instens;
	public static SoundManager INSTENS( )
	{
		return S_instens;
	}
	public void SoundPlay(int SoundNumber)
	{
		audio.clip = Sound[SoundNumber];
		audio.Play();
	}
	// Use this for initialization
	void Awake ()
	{
		S_instens = this;
	}
	
	void Start ()
	{
		
	}
	void Update ()
	{
		
	}
}
