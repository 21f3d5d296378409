/*
 * A component whose Start and Update are empty, so attaching it changes nothing.
 */
using UnityEngine;

public class Optionvalue : MonoBehaviour 
{

	void Start () 
	{

	}

	void Update () 
	{
	
	}
}
