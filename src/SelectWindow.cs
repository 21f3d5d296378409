using UnityEngine;

/// <summary>
/// Confirm window: cancelling only hides it, and the character already saved stays saved.
/// </summary>
public class SelectWindow : MonoBehaviour {

	void CancelButton ()
	{
		gameObject.SetActive(false);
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
