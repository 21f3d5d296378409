/*
 * A yes/no prompt: no hides it, and yes loads the Intro scene, clears Selectmenu and sets all
 * three restart counters to 1.
 */
using UnityEngine;

public class gomain : MonoBehaviour 
{
	void noButton ()
	{
		Debug.Log("몰라2.....");
		gameObject.SetActive(false);
	}
	void yesButton ()
	{
		Application.LoadLevel("Intro");
		Variables.Selectmenu = false;
		Variables.norestartcnt = 1;
		Variables.harestartcnt = 1;
		Variables.crrestartcnt = 1;

	}
	void Start ()
	{

	}

	void Update () 
	{
	
	}
}
