/*
 * Switches sound effects on or off and stores 0 or 1 under "soundeff". Unlike the music panel,
 * Update applies both the sprites and the mute state each frame. The mute goes to the AudioSource
 * on the object named "soundeff", so the stored value always overrides any other change to it.
 */
using UnityEngine;

public class soundeff : MonoBehaviour
{
	UIButton _offButton;
	UIButton _onButton;
	
	UISprite _soundeffSprite;
	
	AudioSource _audioSource;

	int _chack;
	int _soundeff;
	
	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{
			switch(child.name)
			{
			case "soundeffSprite":
				this._soundeffSprite = child.GetComponent<UISprite>();
				break;
			case "offButton":
				this._offButton = child.GetComponent<UIButton>();
				break;
			case "onButton":
				this._onButton = child.GetComponent<UIButton>();
				break;
			}
		}
		if (_soundeffSprite == null) 
		{
			Debug.Log("_soundeffSprite == null");
		}
		if (_offButton == null) 
		{
			Debug.Log("_offButton == null");
		}
		if (_onButton == null) 
		{
			Debug.Log("_onButton == null");
		}
		// Searches the whole scene by name rather than this object's children.
		_audioSource = GameObject.Find("soundeff").GetComponent<AudioSource>();
		if (_audioSource == null) 
		{
			Debug.Log("_audioSource == null");
		}
		
	}

	void Awake () 
	{
		Getchild();
	}

	void offButton () 
	{
		_soundeffSprite.spriteName = "fs_option_sound-effect_off_v02";
		_offButton.normalSprite = "fs_pause_btn_off_01_v01";
		_onButton.normalSprite = "fs_pause_btn_on_02_v01";
		_audioSource.mute = true;
		// 0 stands for off and 1 for on, the same values Update reads back.
		_chack = 0;
		Save ();
	}
	
	void onButton () 
	{
		_soundeffSprite.spriteName = "fs_option_sound-effect_on_v02";
		_offButton.normalSprite = "fs_pause_btn_off_02_v01";
		_onButton.normalSprite = "fs_pause_btn_on_01_v01";
		_audioSource.mute = false;
		_chack = 1;
		Save ();
	}
	
	void Save ()
	{
		PlayerPrefs.SetInt("soundeff", _chack);
	}
	
	void Start () 
	{

	}
	
	void Update () 
	{
		// An unsaved key reads as 0, so effects start muted until on is pressed once; any value
		// other than 0 or 1 leaves sprites and mute untouched.
		_soundeff = PlayerPrefs.GetInt("soundeff");
		switch (_soundeff)
		{
		case 0:
			_soundeffSprite.spriteName = "fs_option_sound-effect_off_v02";
			_offButton.normalSprite = "fs_pause_btn_off_01_v01";
			_onButton.normalSprite = "fs_pause_btn_on_02_v01";
			_audioSource.mute = true;
		break;
		case 1:
			_soundeffSprite.spriteName = "fs_option_sound-effect_on_v02";
			_offButton.normalSprite = "fs_pause_btn_off_02_v01";
			_onButton.normalSprite = "fs_pause_btn_on_01_v01";
			_audioSource.mute = false;
		break;
		}

	}
}
