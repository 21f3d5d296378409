using UnityEngine;

public class totaljumplabel :MonoBehaviour
{
	private UILabel _label;
	
	// Use this for initialization
	void Start ()
	{
		_label = gameObject.GetComponent<UILabel> ();
		_label.text = PlayerPrefs.GetInt ("totaljump").ToString ("00");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
