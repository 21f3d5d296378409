/*
 * A yes/no prompt: no hides it, and yes hides it, sets time scale to 1, loads Intro and clears
 * Selectmenu.
 */
using UnityEngine;

public class mainSelection : MonoBehaviour {

	void noButton ()
	{
		gameObject.SetActive (false);
	}
	void yesButton ()
	{
		gameObject.SetActive (false);
		Time.timeScale = 1;
		Application.LoadLevel("Intro");
		Variables.Selectmenu = false;
	}
	
	void Start () 
	{

	}
	
	void Update () 
	{

	}
}
