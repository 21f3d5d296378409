using UnityEngine;

public class BGsound : MonoBehaviour
{
	public AudioClip[] _AudioClips;

	/// <summary>
	/// num must be a valid index into _AudioClips.
	/// </summary>
	public void playsound (int num)
	{
		audio.clip = _AudioClips [num];
		audio.Play ();
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
