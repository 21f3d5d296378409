/*
 * Fills a stage statistics popup. Awake caches seven child labels by name. Start then reads the
 * selected difficulty and stage name from Selectionstage, and the saved totals from PlayerPrefs,
 * and writes them into those labels. Selectionstage's instance must therefore exist before this
 * popup starts.
 */
using UnityEngine;

public class Levelstats : MonoBehaviour
{
	private UILabel _attenLabel;
	private UILabel _comboLabel;
	private UILabel _crazyLabel;
	private UILabel _hardLabel;
	private UILabel _jumpLabel;
	private UILabel _nomalLabel;
	private UILabel _stagenameLabel;
	
	/// <summary>
	/// A missing label is only logged; Start then throws when it sets that label's text.
	/// </summary>
	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "attenLabel":
				_attenLabel = child.GetComponent<UILabel> ();
				break;
			case "comboLabel":
				_comboLabel = child.GetComponent<UILabel> ();
				break;
			case "crazyLabel":
				_crazyLabel = child.GetComponent<UILabel> ();
				break;
			case "hardLabel":
				_hardLabel = child.GetComponent<UILabel> ();
				break;
			case "jumpLabel":
				_jumpLabel = child.GetComponent<UILabel> ();
				break;
			case "nomalLabel":
				_nomalLabel = child.GetComponent<UILabel> ();
				break;
			case "stagenameLabel":
				_stagenameLabel = child.GetComponent<UILabel> ();
				break;
			}
		}
		if (_attenLabel == null) {
			Debug.Log ("_attenLabel == null");
		}
		if (_comboLabel == null) {
			Debug.Log ("_comboLabel == null");
		}
		if (_crazyLabel == null) {
			Debug.Log ("_crazyLabel == null");
		}
		if (_hardLabel == null) {
			Debug.Log ("_hardLabel == null");
		}
		if (_jumpLabel == null) {
			Debug.Log ("_jumpLabel == null");
		}
		if (_nomalLabel == null) {
			Debug.Log ("_nomalLabel == null");
		}
		if (_stagenameLabel == null) {
			Debug.Log ("_stagenameLabel == null");
		}
	}

	void CloseButton ()
	{
		Destroy (gameObject);
	}


	void Awake ()
	{
		Getchild ();
	}
	// Use this for initialization
	void Start ()
	{
		// Only the attempts label depends on difficulty. A difficulty outside these three cases
		// leaves that label's text unchanged.
		switch (Selectionstage.INSTENS()._Difficulty) {
		case Difficulty.normalset:
			// GetInt returns 0 for a key that was never saved, so a fresh profile shows 0
			// attempts.
			_attenLabel.text = PlayerPrefs.GetInt("retystartNo").ToString();
			break;
		case Difficulty.hardset:
			_attenLabel.text = PlayerPrefs.GetInt("retystartHa").ToString();
			break;
		case Difficulty.crazy:
			_attenLabel.text = PlayerPrefs.GetInt("retystartCr").ToString();
			break;
		}
		// Copies the text shown by the stage selection screen, so both screens show the same name.
		_stagenameLabel.text = Selectionstage.INSTENS()._stagenameLabel.text;
		_jumpLabel.text = PlayerPrefs.GetInt ("totaljump").ToString ();
		_comboLabel.text = PlayerPrefs.GetInt ("totalcombo").ToString ();
		// The "%" in the format scales the saved fraction by 100, so a stored 0.5 shows as fifty
		// percent.
		_nomalLabel.text = PlayerPrefs.GetFloat ("nofruition").ToString ("#.%");
		_hardLabel.text = PlayerPrefs.GetFloat ("hafruition").ToString ("#.%");
		_crazyLabel.text = PlayerPrefs.GetFloat ("crfruition").ToString ("#.%");
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
