/*
 * Turns its object by _speed degrees per second about each axis on every physics step.
 */
using UnityEngine;

public class Rotation : MonoBehaviour 
{

	public Vector3 _speed = new Vector3(0,0,0);

	void Start () 
	{

	}

	void FixedUpdate () 
	{
		transform.Rotate (_speed*Time.deltaTime);
	}

	void Update () 
	{

	}
}
