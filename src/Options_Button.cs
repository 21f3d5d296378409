/*
 * OptionsButton plays button sound 0 and spawns the options popup under "Intro_UIRoot", at local
 * origin with unit scale. No timed destroy is set, so the popup stays. Awake finds the root and
 * Start finds the sound component.
 */
using UnityEngine;

public class Options_Button : MonoBehaviour {
	public GameObject _optionspopup;
	
	maineffsound _maineffsound;
	GameObject _Intro_UIRoot;
	void OptionsButton()
	{
		_maineffsound.maineff(0);
		GameObject game = Instantiate(_optionspopup, transform.position, Quaternion.identity) as GameObject;
		game.transform.parent = _Intro_UIRoot.transform;
		game.transform.localScale = new Vector3(1,1,1);
		game.transform.localPosition = new Vector3(0, 0, 0);
	}
	
	void Awake()
	{
		_Intro_UIRoot = GameObject.Find("Intro_UIRoot");
	}
	
	// Use this for initialization
	void Start () {
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if(_maineffsound == null)
		{
			Debug.Log("_maineffsound == null");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
