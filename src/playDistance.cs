/*
 * Shows the current difficulty's progress percentage from Variables as a singleton label. Every
 * frame, Update reads "setdis" to decide visibility and rewrites the text.
 */
using UnityEngine;

public class playDistance : MonoBehaviour
{
	private UILabel _Label;
	private static playDistance S_instens;
 
	public static playDistance  INSTENS ()
	{
		return S_instens;
	}

	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "Label":
				_Label = child.GetComponent<UILabel> ();
				break;
			}
		}
		if (_Label == null) {
			Debug.Log ("_Label == null");
		}
	}

	private int _setdis;

	void Awake ()
	{
		Getchild ();
		S_instens = this;
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// 1 shows and 0 hides the label; any other value keeps its current visibility. An absent
		// key reads as 0 and hides it.
		_setdis = PlayerPrefs.GetInt ("setdis");
		if (_setdis ==1) {
			_Label.gameObject.SetActive (true);
		}
		if (_setdis ==0) {
			_Label.gameObject.SetActive (false);
		}
		// The text is updated even while the label is hidden.
		switch (Variables.Difficultybump) {
		case Difficulty.normalset:
			_Label.text = Variables.nofruition.ToString ("#.%");
			
			break;
		case Difficulty.hardset:
			
			_Label.text = Variables.hafruition.ToString ("#.%");
			break;
		case Difficulty.crazy:
			
			_Label.text = Variables.crfruition.ToString ("#.%");
			break;
		}
	}
}
