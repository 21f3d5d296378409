/*
 * Drives the sound-effect on/off option. Awake finds the OffButton, OnButton and SoundOnSprite
 * children and the AudioSource on maineffsound. Each button swaps the sprites, mutes or unmutes
 * that source, and stores 0 or 1 under soundeff. Update rereads soundeff every frame and applies
 * the same look and mute state again, so the stored value decides what is shown.
 */
using UnityEngine;

public class Maineffectsmanager : MonoBehaviour {
	
	static Maineffectsmanager S_instens;
	
	public static Maineffectsmanager INSTENS()
	{
		return S_instens;
	}
	
	UIButton _OffButton;
	UIButton _OnButton;
	UISprite _SoundOnSprite;
	AudioSource _audio;
	/// <summary>
	/// The last clicked state, 0 for off and 1 for on. It reaches preferences only through Save.
	/// </summary>
	int _chack;
	int _soundeff;
		
	void Getchild()
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "SoundOnSprite":
				_SoundOnSprite = childTransform.GetComponent<UISprite>();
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
		if(_SoundOnSprite == null)
		{
			Debug.Log("_SoundOnSprite == null");
		}
		
		_audio = GameObject.Find("maineffsound").GetComponent<AudioSource>();
		if(_audio == null)
		{
			Debug.Log("_audio == null");
		}
	}
	
	void OffButton()
	{
		_OffButton.normalSprite = "fs_option_btn_off_01_v01";
		_OnButton.normalSprite = "fs_option_btn_on_02_v01";
		_SoundOnSprite.spriteName = "fs_option_sound-effect_off_v02";
		_audio.mute = true;
		_chack = 0;
		Save();
	}
	void OnButton()
	{
		_OffButton.normalSprite = "fs_option_btn_off_02_v01";
		_OnButton.normalSprite = "fs_option_btn_on_01_v01";
		_SoundOnSprite.spriteName = "fs_option_sound-effect_on_v02";
		_audio.mute = false;
		_chack = 1;
		Save();
	}
	
	void Save()
	{
		PlayerPrefs.SetInt("soundeff", _chack);
	}
	
	void Awake () {
		
		Getchild();
		S_instens = this;
		// Update replaces this value before anything reads it. A missing key reads as 0, which
		// Update shows as off.
		_soundeff = PlayerPrefs.GetInt("soundeff");
	}
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		_soundeff = PlayerPrefs.GetInt("soundeff");
		switch(_soundeff)
		{
			case 0:
				_OffButton.normalSprite = "fs_option_btn_off_01_v01";
				_OnButton.normalSprite = "fs_option_btn_on_02_v01";
				_SoundOnSprite.spriteName = "fs_option_sound-effect_off_v02";
				_audio.mute = true;
			break;
			
			case 1:
				_OffButton.normalSprite = "fs_option_btn_off_02_v01";
				_OnButton.normalSprite = "fs_option_btn_on_01_v01";
				_SoundOnSprite.spriteName = "fs_option_sound-effect_on_v02";
				_audio.mute = false;
			break;
		}
	}
}
