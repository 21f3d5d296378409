/*
 * Controls the background music switch as a static singleton. Awake caches the switch sprites and
 * the AudioSource on the scene object named main_bgm. The off and on buttons set mute and sprites
 * and save the choice under "gameBGM". Every frame, Update reads that key again and reapplies it,
 * so the saved value decides what shows.
 */
using UnityEngine;

public class main_bgm : MonoBehaviour
{
	private UISprite _BgmOn;
	private UIButton _OffButton;
	private UIButton _OnButton;
	private int _chack;
	private AudioSource _audio;
	private int _bgmset = 1;
	private static main_bgm S_instens;
 
	public static  main_bgm INSTENS ()
	{
		return S_instens;
	}
 
	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "BgmOn":
				_BgmOn = child.GetComponent<UISprite> ();
				break;
			case "OffButton":
				_OffButton = child.GetComponent<UIButton> ();
				break;
			case "OnButton":
				_OnButton = child.GetComponent<UIButton> ();
				break;
			}
		}
		if (_BgmOn == null) {
			Debug.Log ("_BgmOn == null");
		}
		if (_OffButton == null) {
			Debug.Log ("_OffButton == null");
		}
		if (_OnButton == null) {
			Debug.Log ("_OnButton == null");
		}
		// Searched across the whole scene by name rather than among the children.
		_audio = GameObject.Find ("main_bgm").GetComponent<AudioSource> ();
		if (_audio == null) {
			Debug.Log ("_audio == null");
		}
	}

	void OffButton ()
	{
		_BgmOn.spriteName = "fs_option_bgm_off_v01";
		_OffButton.normalSprite = "fs_option_btn_off_01_v01";
		_OnButton.normalSprite = "fs_option_btn_on_02_v01";
		_audio.mute = true;
		// 0 means muted and 1 means playing; Save stores this number under "gameBGM".
		_chack = 0;
		Save ();
	}

	void OnButton ()
	{
		_BgmOn.spriteName = "fs_option_bgm_on_v01";
		_OffButton.normalSprite = "fs_option_btn_off_02_v01";
		_OnButton.normalSprite = "fs_option_btn_on_01_v01";
		_audio.mute = false;
		_chack = 1;
		Save ();
	}

	void Save ()
	{
		PlayerPrefs.SetInt ("gameBGM", _chack);
	}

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
		// An absent key reads as 0, so with no saved choice the music is muted on the first frame,
		// whatever _bgmset started as. Values other than 0 or 1 leave everything as it was.
		_bgmset = PlayerPrefs.GetInt ("gameBGM");
		switch (_bgmset) {
		case 0:
			_BgmOn.spriteName = "fs_option_bgm_off_v01";
			_OffButton.normalSprite = "fs_option_btn_off_01_v01";
			_OnButton.normalSprite = "fs_option_btn_on_02_v01";
			_audio.mute = true;
			break;
		case 1:
			_BgmOn.spriteName = "fs_option_bgm_on_v01";
			_OffButton.normalSprite = "fs_option_btn_off_02_v01";
			_OnButton.normalSprite = "fs_option_btn_on_01_v01";
			_audio.mute = false;
			break;
		}
	}
}
