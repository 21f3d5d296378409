using UnityEngine;

public class totalattemptslabel:MonoBehaviour
{
	private UILabel _label;
	
	// Use this for initialization
	void Start ()
	{
		_label = gameObject.GetComponent<UILabel> ();
		// Fixed display value.
		_label.text = "00";
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
