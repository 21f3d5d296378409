using UnityEngine;

public class maineffsound : MonoBehaviour
{
	public AudioClip[] _Audio;
	/// <summary>
	/// Plays the clip at number; number must be a valid index into _Audio.
	/// </summary>
	public void maineff (int number)
	{
		audio.clip = _Audio [number];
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
