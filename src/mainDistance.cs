/*
 * Drives the distance-check on/off option. Awake finds DistanceOnSprite, OffButton and OnButton
 * among the children, and Start finds the button sound. Each click plays sound 0, swaps the
 * sprites and stores 0 or 1 under setdis. Update rereads setdis every frame and redraws the same
 * sprites, so the saved value, not the click itself, decides what stays on screen.
 */
using UnityEngine;

public class mainDistance : MonoBehaviour {
	
	UIButton _OffButton;
	UIButton _OnButton;
	UISprite _DistanceOnSprite;
	
	maineffsound _maineffsound;
	
	/// <summary>
	/// _dist is the clicked state waiting for Save; _distset is the stored value Update draws from.
	/// </summary>
	int _dist;
	int _distset;
		
	void Getchild()
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "DistanceOnSprite":
				_DistanceOnSprite = childTransform.GetComponent<UISprite>();
				break;
				
			case "OffButton":
				_OffButton = childTransform.GetComponent<UIButton>();
				break;
				
			case "OnButton":
				_OnButton = childTransform.GetComponent<UIButton>();
				break;
				
			}
		}
		
		if(_DistanceOnSprite == null)
		{
			Debug.Log("_DistanceOnSprite == null");
		}
		if(_OffButton == null)
		{
			Debug.Log("_OffButton == null");
		}
		if(_OnButton == null)
		{
			Debug.Log("_OnButton == null");
		}
	}
	void OffButton()
	{
		_maineffsound.maineff(0);
		_DistanceOnSprite.spriteName = "fs_option_distance-check_off_v01";
		_OffButton.normalSprite = "fs_option_btn_off_01_v01";
		_OnButton.normalSprite = "fs_option_btn_on_02_v01";
		
		_dist = 0;
		Save();
	}
	void OnButton()
	{
		_maineffsound.maineff(0);
		_DistanceOnSprite.spriteName = "fs_option_distance-check_on_v01";
		_OffButton.normalSprite = "fs_option_btn_off_02_v01";
		_OnButton.normalSprite = "fs_option_btn_on_01_v01";
		
		_dist = 1;
		Save();
	}
	
	void Save()
	{
		PlayerPrefs.SetInt("setdis", _dist);
	}
	
	void Awake () {
		Getchild();
		// Update overwrites this early read before anything uses it.
		_distset = PlayerPrefs.GetInt("setdis");
	}
	void Start () {
		
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if(_maineffsound == null)
		{
			Debug.Log("_maineffsound == null");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		_distset = PlayerPrefs.GetInt("setdis");
		// A missing key reads 0, which draws off. Any value other than 0 or 1 leaves the last
		// sprites in place.
		switch(_distset)
		{
			case 0:
				_DistanceOnSprite.spriteName = "fs_option_distance-check_off_v01";
				_OffButton.normalSprite = "fs_option_btn_off_01_v01";
				_OnButton.normalSprite = "fs_option_btn_on_02_v01";
				break;
			
			case 1:
				_DistanceOnSprite.spriteName = "fs_option_distance-check_on_v01";
				_OffButton.normalSprite = "fs_option_btn_off_02_v01";
				_OnButton.normalSprite = "fs_option_btn_on_01_v01";
				break;
		}
	}
}
