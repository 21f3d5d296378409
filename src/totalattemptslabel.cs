using UnityEngine;

public class totalattemptslabel:MonoBehaviour
{
	private UILabel _label;
	
	// Use this for initialization
	void Start ()
	{
		_label = gameObject.GetComponent<UILabel> ();
		_label.text = (PlayerPrefs.GetInt ("retystartNo") + PlayerPrefs.GetInt ("retystartHa") + PlayerPrefs.GetInt ("retystartCr")).ToString ("00");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
