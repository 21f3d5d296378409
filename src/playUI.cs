/*
 * A static singleton that caches its Distance child and stores the saved "disset" value, read once
 * in Awake.
 */
using UnityEngine;

public class playUI : MonoBehaviour
{
	public Transform _Distance;
	private static playUI S_instens;
	public int _disseta;
	public static playUI INSTENS ()
	{
		return S_instens;
	}
 
	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "Distance":
				_Distance = child.GetComponent<Transform> ();
				break;
			
			}
		}
		
	}

	void Awake ()
	{
		Getchild ();
		S_instens = this;
		// Reads 0 if the key was never saved; later changes to it are not picked up.
		_disseta = PlayerPrefs.GetInt ("disset");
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
