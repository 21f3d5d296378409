/*
 * Switches a vibration setting stored under "vibset" between 0 and 1, and only updates this
 * panel's sprites and that saved value. Every frame, Update reads the key back, so the panel
 * follows the saved setting.
 */
using UnityEngine;

public class vibration : MonoBehaviour 
{
	UIButton _offButton;
	UIButton _onButton;

	UISprite _vibrationSprite;

	int _vib;
	int _vibratset;

	
	
	/// <summary>
	/// Matches direct children by exact name; a missing child stays null and is only logged, and
	/// the handlers and Update use all three.
	/// </summary>
	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{
			switch(child.name)
			{
			case "vibrationSprite":
				this._vibrationSprite = child.GetComponent<UISprite>();
				break;
			case "offButton":
				this._offButton = child.GetComponent<UIButton>();
				break;
			case "onButton":
				this._onButton = child.GetComponent<UIButton>();
				break;
			}
		}
		if (_vibrationSprite == null) 
		{
			Debug.Log("_vibrationSprite == null");
		}
		if (_offButton == null) 
		{
			Debug.Log("_offButton == null");
		}
		if (_onButton == null) 
		{
			Debug.Log("_onButton == null");
		}
		
	}
	
	void Awake () 
	{
		Getchild();
	}
	
	void offButton () 
	{
		Debug.Log("off");
		_vibrationSprite.spriteName = "fs_pause_vibration_off_v01";
		_offButton.normalSprite = "fs_pause_btn_off_01_v01";
		_onButton.normalSprite = "fs_pause_btn_on_02_v01";
		// 0 stands for off and 1 for on.
		_vib = 0;
		Save ();
	}
	
	void onButton () 
	{
		Debug.Log("on");
		_vibrationSprite.spriteName = "fs_pause_vibration_on_v01";
		_offButton.normalSprite = "fs_pause_btn_off_02_v01";
		_onButton.normalSprite = "fs_pause_btn_on_01_v01";
		_vib = 1;
		Save ();
	}
	
	void Save ()
	{
		PlayerPrefs.SetInt("vibset", _vib);
	}
	
	
	
	void Start () 
	{
	}
	
	void Update () 
	{
		// An unsaved key reads as 0, which shows off.
		_vibratset = PlayerPrefs.GetInt("vibset");
		// Only 0 counts as off; unlike the other option panels, any other value, for example 2,
		// shows the on sprites.
		if (_vibratset == 0) 
		{
			_vibrationSprite.spriteName = "fs_pause_vibration_off_v01";
			_offButton.normalSprite = "fs_pause_btn_off_01_v01";
			_onButton.normalSprite = "fs_pause_btn_on_02_v01";
		}
		else  
		{
			_vibrationSprite.spriteName = "fs_pause_vibration_on_v01";
			_offButton.normalSprite = "fs_pause_btn_off_02_v01";
			_onButton.normalSprite = "fs_pause_btn_on_01_v01";
		}
		
		
	}
}
