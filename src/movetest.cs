/*
 * Caps the target frame rate at 30 as soon as this object wakes.
 */
using UnityEngine;

public class movetest : MonoBehaviour 
{

	void Awake ()
	{
		Application.targetFrameRate = 30;
	}

	void Start () 
	{

	}

	void Update () 
	{
	
	}
}
