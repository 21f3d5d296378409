/*
 * Runs the options popup as a static singleton. Awake caches the options window and manual
 * children. Start marks the screen state as op and looks up the click sound player. Each button
 * plays click sound 0 and then toggles the manual, jumps to character selection, or closes the
 * popup. While the state is op, Escape closes the popup and sets the state back to main.
 */
using UnityEngine;

public class Optionspopup : MonoBehaviour
{
	private Transform _GameManual;
	private Transform _Optionswindow;
	public bool _winchack;
	private maineffsound _maineffsound;
	public GameObject _Game;
	
	private static Optionspopup S_instens;
 
	public static Optionspopup INSTENS ()
	{
		return S_instens;
	}
 
	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "GameManual":
				_GameManual = child.GetComponent<Transform> ();
				break;
			case "Optionswindow":
				_Optionswindow = child.GetComponent<Transform> ();
				break;
			}
		}
		if (_GameManual == null) {
			Debug.Log ("_GameManual == null");
		}
		if (_Optionswindow == null) {
			Debug.Log ("_Optionswindow == null");
		}
	}

	void BackButton ()
	{
		// The sound player is found in Start, so clicks depend on Start having run.
		_maineffsound.maineff (0);
		Destroy (gameObject);
	}

	/// <summary>
	/// Each press switches between the options window and the manual; _winchack is true while the
	/// manual is shown.
	/// </summary>
	public void GamesmenuButton ()
	{
		_maineffsound.maineff (0);
		if (_winchack == false) {
			_winchack = true;
			_Optionswindow.gameObject.SetActive (false);
			_GameManual.gameObject.SetActive (true);


		} else {
			_winchack = false;
			_GameManual.gameObject.SetActive (false);
			_Optionswindow.gameObject.SetActive (true);

		}

	}

	void characterchangeButton ()
	{
		_maineffsound.maineff (0);
		// Assumes the Scenemanager and Characterselection instances exist; this shows character
		// selection, hides the main screen, then hides its select window.
		Scenemanager.INSTENS ()._Characterselection.gameObject.SetActive (true);
		Scenemanager.INSTENS ()._Main.gameObject.SetActive (false);
		

		Characterselection.INSTENS ()._selectWindow.gameObject.SetActive (false);

		Destroy (gameObject);
	}

	void Awake ()
	{
		S_instens = this;
		Getchild ();

	}
	// Use this for initialization
	void Start ()
	{
		// The Escape check in Update only fires while the state stays op.
		Toexit.INSTENS ()._ScreenCheck = ScreenCheck.op;
		_maineffsound = GameObject.Find ("maineffsound").GetComponent<maineffsound> ();
		if (_maineffsound == null) {
			Debug.Log ("_maineffsound == null");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Closing this way also hides Scenemanager's _Off object, which the back button does not
		// do.
		if (Toexit.INSTENS ()._ScreenCheck == ScreenCheck.op && Input.GetKeyDown (KeyCode.Escape)) {
			Scenemanager.INSTENS ()._Off.gameObject.SetActive (false);
			Toexit.INSTENS ()._ScreenCheck = ScreenCheck.main;
			Destroy (gameObject);
		}
	}
}
