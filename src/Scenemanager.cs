/*
 * Holds the Characterselection, Main, Off and Intro child screens, found by name in Awake, and
 * exposes itself through INSTENS so Toexit can open Off. YesButton hides the selection, shows Main
 * and stores selectchack as 1. Start reads that value back, so later launches go straight to Main.
 */
using UnityEngine;

public class Scenemanager : MonoBehaviour {
	static Scenemanager S_instens;//다른 스크립트에서 메니져에 접근하기 위한 인스턴스화

	public static Scenemanager INSTENS()
	{
		return S_instens;
	}
	
	public Transform _Characterselection;
	public Transform _Main;
	public Transform _Off;
	public Transform _Intro;
		
	int selectchack;
	void Getchild()
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "Characterselection":
				_Characterselection = childTransform.GetComponent<Transform>();
				break;
				
			case "Main":
				_Main = childTransform.GetComponent<Transform>();
				break;
					
			case "Off":
				_Off = childTransform.GetComponent<Transform>();
				break;
				
			case "Intro":
				_Intro = childTransform.GetComponent<Transform>();
				break;
				
			}
		}
		
		if(_Intro == null)
		{
			Debug.Log("_Intro == null");
		}
		if(_Characterselection == null)
		{
			Debug.Log("_Characterselection == null");
		}
		if(_Main == null)
		{
			Debug.Log("_Main == null");
		}
		if(_Off == null)
		{
			Debug.Log("_Off == null");
		}

	}
	
	void YesButton()
	{
		_Characterselection.gameObject.SetActive(false);
		_Main.gameObject.SetActive(true);
		selectchack = 1;
		Save();
	}
	void Save()
	{
		PlayerPrefs.SetInt("selectchack", selectchack);
	}
	void Awake()
	{
		Getchild();
		S_instens = this;
	}
	// Use this for initialization
	void Start () {
		// A missing key reads 0, so the first launch keeps the screens as the scene sets them.
		selectchack = PlayerPrefs.GetInt("selectchack");
		
		if(selectchack == 1)
		{
			_Characterselection.gameObject.SetActive(false);
			_Main.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
