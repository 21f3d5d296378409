/*
 * Switches background music on or off. The off and on handlers mute or unmute the Main Camera's
 * AudioSource, swap the sprites of the label and both buttons, and store 0 or 1 under "gameBGM".
 * Every frame, Update reads that key back and applies only the sprites, so the panel follows the
 * stored value even when another script changes it.
 */
using UnityEngine;

public class bgm : MonoBehaviour 
{
	UIButton _offButton;
	UIButton _onButton;

	UISprite _bgmSprite;

	AudioSource _audioSource;
	Gamesound _gamesound;

	int _chack;
	int _bgmset;




	/// <summary>
	/// Matches only direct children, by exact name; a child that isn't found stays null and is only
	/// logged, and the handlers and Update use all three.
	/// </summary>
	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{
			switch(child.name)
			{
			case "bgmSprite":
				this._bgmSprite = child.GetComponent<UISprite>();
				break;
			case "offButton":
				this._offButton = child.GetComponent<UIButton>();
				break;
			case "onButton":
				this._onButton = child.GetComponent<UIButton>();
				break;
			}
		}
		if (_bgmSprite == null) 
		{
			Debug.Log("_bgmSprite == null");
		}
		if (_offButton == null) 
		{
			Debug.Log("_offButton == null");
		}
		if (_onButton == null) 
		{
			Debug.Log("_onButton == null");
		}
		_audioSource = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		if (_audioSource == null) 
		{
			Debug.Log("_audioSource == null");
		}
		_gamesound = GameObject.Find("Gamesound").GetComponent<Gamesound>();
		if (_gamesound == null) 
		{
			Debug.Log("_gamesound == null");
		}

	}
	
	void Awake () 
	{
		Getchild();
	}




	void offButton () 
	{
		_audioSource.mute = true;
		_bgmSprite.spriteName = "fs_pause_bgm_off_v01";
		_offButton.normalSprite = "fs_pause_btn_off_01_v01";
		_onButton.normalSprite = "fs_pause_btn_on_02_v01";
		// 0 stands for off and 1 for on, the same values Update reads back.
		_chack = 0;
		Save ();
	}

	void onButton () 
	{
		_bgmSprite.spriteName = "fs_pause_bgm_on_v01";
		_offButton.normalSprite = "fs_pause_btn_off_02_v01";
		_onButton.normalSprite = "fs_pause_btn_on_01_v01";
		_audioSource.mute = false;
		_chack = 1;
		Save ();
	}
	
	public void Save ()
	{
		PlayerPrefs.SetInt("gameBGM", _chack);
	}

	
	
	void Start () 
	{

	}
	
	void Update () 
	{
		// A key that was never saved reads as 0 and shows the off sprites; any value other than 0
		// or 1 leaves the sprites as they are.
		_bgmset = PlayerPrefs.GetInt("gameBGM");
		switch (_bgmset) 
		{
			case 0:
			_bgmSprite.spriteName = "fs_pause_bgm_off_v01";
			_offButton.normalSprite = "fs_pause_btn_off_01_v01";
			_onButton.normalSprite = "fs_pause_btn_on_02_v01";
			break;
			case 1:
			_bgmSprite.spriteName = "fs_pause_bgm_on_v01";
			_offButton.normalSprite = "fs_pause_btn_off_02_v01";
			_onButton.normalSprite = "fs_pause_btn_on_01_v01";
			break;

		}


	}
}
