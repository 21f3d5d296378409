/*
 * Start finds the main effect sound. GoCharacterselection plays button sound 0 and loads the
 * "play" scene.
 */
using UnityEngine;

public class Main_start_Button : MonoBehaviour {
	maineffsound _maineffsound;
	
	void GoCharacterselection()
	{
		_maineffsound.maineff(0); //버튼사운드
		Application.LoadLevel("play");
	}
	
	void Awake()
		{

		}
		
		void Start () {
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if(_maineffsound == null)
		{
			Debug.Log("_maineffsound == null");
		}
	}
	
	void Update () {
		
	}
}
