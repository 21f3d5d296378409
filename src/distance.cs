/*
 * Switches a stored on/off setting saved under "setdis". The stored value is read only once, in
 * Start, into the public _setdis, which other scripts can reach through INSTENS. Clicks change the
 * sprites and save the value but leave _setdis as it was until the next Start.
 */
using UnityEngine;

public class distance : MonoBehaviour
{
	UIButton _offButton;
	UIButton _onButton;
	
	UISprite _distanceSprite;

	int _distanset;
	public int _setdis;
	
	/// <summary>
	/// Holds the last instance that ran Awake; INSTENS returns null until one has woken.
	/// </summary>
	static distance S_instens;
	public static distance INSTENS()
	{
		return S_instens;
	}
	
	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{
			switch(child.name)
			{
			case "distanceSprite":
				this._distanceSprite = child.GetComponent<UISprite>();
				break;
			case "offButton":
				this._offButton = child.GetComponent<UIButton>();
				break;
			case "onButton":
				this._onButton = child.GetComponent<UIButton>();
				break;
			}
		}
		if (_distanceSprite == null) 
		{
			Debug.Log("_distanceSprite == null");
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

	void offButton () 
	{
		_distanceSprite.spriteName = "fs_pause_distance-check_off_v01";
		_offButton.normalSprite = "fs_pause_btn_off_01_v01";
		_onButton.normalSprite = "fs_pause_btn_on_02_v01";
		// 0 stands for off and 1 for on.
		_distanset = 0;
		Save ();
	}
	
	void onButton () 
	{
		_distanceSprite.spriteName = "fs_pause_distance-check_on_v01";
		_offButton.normalSprite = "fs_pause_btn_off_02_v01";
		_onButton.normalSprite = "fs_pause_btn_on_01_v01";
		_distanset = 1;
		Save ();
	}
	
	public void Save ()
	{
		PlayerPrefs.SetInt("setdis", _distanset);
	}
	
	void Awake ()
	{
		S_instens = this;

		Getchild();
	}
	
	void Start () 
	{
		// An unsaved key reads as 0, which shows off; other values leave the sprites unchanged.
		_setdis = PlayerPrefs.GetInt("setdis");
		switch (_setdis) 
		{
		case 0:
			_distanceSprite.spriteName = "fs_pause_distance-check_off_v01";
			_offButton.normalSprite = "fs_pause_btn_off_01_v01";
			_onButton.normalSprite = "fs_pause_btn_on_02_v01";
			break;
		case 1:
			_distanceSprite.spriteName = "fs_pause_distance-check_on_v01";
			_offButton.normalSprite = "fs_pause_btn_off_02_v01";
			_onButton.normalSprite = "fs_pause_btn_on_01_v01";
			break;
			
		}
	}
	
	void Update () 
	{

	}
}
