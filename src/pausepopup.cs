using UnityEngine;

/// <summary>
/// The pause popup spawned by PauseButton. Each button opens its own confirmation child.
/// </summary>
public class pausepopup : MonoBehaviour 
{

	public effsound _Effsound;

	AudioSource _audio;

	Transform _mainSelection;
	Transform _Selection;

	static pausepopup S_instens;

	public static pausepopup INSTENS()
	{
		return S_instens;
	}

	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{
			switch(child.name)
			{
			case "mainSelection":
				_mainSelection = child.GetComponent<Transform>();
				break;
			case "Selection":
				_Selection = child.GetComponent<Transform>();
				break;
			}
		}
		if (_Selection == null) 
		{
			Debug.Log("_Selection == null");
		}
		if (_mainSelection == null) 
		{
			Debug.Log("_mainSelection == null");
		}
	}

	void unpauseButton ()
	{
		// Restores normal time, which the pause button had set to 0, and the run music it muted
		// where the music setting is on. Destroying the popup drops this instance.
		Time.timeScale = 1;
		if(PlayerPrefs.GetInt("gameBGM") == 1)
		{
			_audio.mute = false;
		}
		Destroy(this.gameObject);
	}
	void gomainButton ()
	{
		// Opens the return-to-intro confirmation (mainSelection).
		_mainSelection.gameObject.SetActive(true);
	}
	void backButton ()
	{
		// Opens the restart confirmation (Selectionpaus).
		_Selection.gameObject.SetActive(true);
	}
	
	void Awake ()
	{
		S_instens = this;

		Getchild();
	}
	void Start () 
	{
		_audio = GameObject.Find("Main Camera").GetComponent<AudioSource>();
		if (_audio == null) 
		{
			Debug.Log("_audio == null");
		}
		_Effsound = GameObject.Find("soundeff").GetComponent<effsound>();
		if (_Effsound == null) 
		{
			Debug.Log("_Effsound == null");
		}
	}
	

	void Update () 
	{

	}


}
