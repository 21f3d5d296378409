using UnityEngine;

/// <summary>
/// Opens the pause popup and freezes time; the static accessor exposes the most recently awakened
/// instance.
/// </summary>
public class PauseButton : MonoBehaviour {

	public GameObject _pausepopup;
	
	Transform _PlayUI;

	AudioSource _audio;

	public effsound _Effsound;

	static PauseButton S_instens;

	public static PauseButton INSTENS()
	{
		return S_instens;
	}


	public void pausepopup()
	{
		// No pause is offered once the player has died.
		if(GM.INSTENS().CheckDie == false)
		{
			// A timeScale of 0 stops Update-driven motion that scales by deltaTime; the popup's
			// resume restores it to 1.
			Time.timeScale = 0.0f;
			// Mutes the camera's music source; the popup's unpause unmutes it where the music
			// setting is on.
			_audio.mute = true;
			GameObject _popup = Instantiate(_pausepopup, transform.position, Quaternion.identity) as GameObject;
			_popup.transform.parent = _PlayUI.transform;
			_popup.transform.localPosition = new Vector3(0,0,0);
			_popup.transform.localScale = new Vector3(1,1,1);
		}
	}

	void Awake ()
	{
		S_instens = this;

		_audio = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		if (_audio == null)
		{
			Debug.Log("_audio == null");
		}
	}

	// Use this for initialization
	void Start () 
	{
		// The PlayUI lookup waits until Start, so pausing before Start has run has no parent to
		// attach to.
		_PlayUI = GameObject.Find("PlayUI").GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
