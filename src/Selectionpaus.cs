/*
 * A yes/no prompt: no hides it, and yes hides it, reloads the current scene and sets time back to
 * normal speed.
 */
using UnityEngine;

public class Selectionpaus : MonoBehaviour {

	void noButton ()
	{
		gameObject.SetActive (false);
	}
	void yesButton ()
	{
		gameObject.SetActive (false);
		Application.LoadLevel(Application.loadedLevel);
		Time.timeScale = 1;
	}
	void Start () 
	{

	}

	void Update () 
	{
	
	}
}
