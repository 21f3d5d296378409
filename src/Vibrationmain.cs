/*
 * Drives the vibration on/off option. Awake finds OffButton, OnButton and VibrationOnSprite among
 * the children, and Start finds the button sound. Each click plays sound 0, swaps the sprites and
 * stores 0 or 1 under vibset. Update rereads vibset every frame and redraws the same sprites, so
 * the stored value decides the look. Nothing here makes the device vibrate.
 */
using UnityEngine;

public class Vibrationmain : MonoBehaviour {
	
	UIButton _OffButton;
	UIButton _OnButton;
	UISprite _VibrationOnSprite;
	
	maineffsound _maineffsound;
	
	/// <summary>
	/// _Vibrat holds the clicked state until Save writes it; _Vibratset holds the value read back
	/// each frame.
	/// </summary>
	int _Vibrat;
	int _Vibratset;
		
	void Getchild()
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "VibrationOnSprite":
				_VibrationOnSprite = childTransform.GetComponent<UISprite>();
				break;
				
			case "OffButton":
				_OffButton = childTransform.GetComponent<UIButton>();
				break;
				
			case "OnButton":
				_OnButton = childTransform.GetComponent<UIButton>();
				break;
				
			}
		}
		
		if(_OffButton == null)
		{
			Debug.Log("_OffButton == null");
		}
		if(_OnButton == null)
		{
			Debug.Log("_OnButton == null");
		}
		if(_VibrationOnSprite == null)
		{
			Debug.Log("_VibrationOnSprite == null");
		}
	}
	
	void OffButton()
	{
		_maineffsound.maineff(0);
		_OffButton.normalSprite = "fs_option_btn_off_01_v01";
		_OnButton.normalSprite = "fs_option_btn_on_02_v01";
		_VibrationOnSprite.spriteName = "fs_option_vibration_off_v01";
		
		_Vibrat = 0;
		Save();
	}
	void OnButton()
	{
		_maineffsound.maineff(0);
		_OffButton.normalSprite = "fs_option_btn_off_02_v01";
		_OnButton.normalSprite = "fs_option_btn_on_01_v01";
		_VibrationOnSprite.spriteName = "fs_option_vibration_on_v01";
		
		_Vibrat = 1;
		Save();
	}
	
	void Save()
	{
		PlayerPrefs.SetInt("vibset", _Vibrat);
	}
	
	void Awake () {
		Getchild();
	}
	void Start () 
	{
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if(_maineffsound == null)
		{
			Debug.Log("_maineffsound == null");
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A missing key reads 0, so the option shows off until clicked. Values other than 0 or 1
		// leave the sprites as they were.
		_Vibratset = PlayerPrefs.GetInt("vibset");
		switch(_Vibratset)
		{
			case 0:
				_OffButton.normalSprite = "fs_option_btn_off_01_v01";
				_OnButton.normalSprite = "fs_option_btn_on_02_v01";
				_VibrationOnSprite.spriteName = "fs_option_vibration_off_v01";
			break;
			
			case 1:
				_OffButton.normalSprite = "fs_option_btn_off_02_v01";
				_OnButton.normalSprite = "fs_option_btn_on_01_v01";
				_VibrationOnSprite.spriteName = "fs_option_vibration_on_v01";
			break;
		}
	}
}
