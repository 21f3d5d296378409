/*
 * TwitterButton plays button sound 0 and spawns the _coming prefab under "Intro_UIRoot", at local
 * origin with unit scale, then removes it after three seconds. Start must have found the root and
 * the sound component first.
 */
using UnityEngine;

public class Twitter_Button : MonoBehaviour {

	public GameObject _coming;

	GameObject _Intro_UIRoot;
	maineffsound _maineffsound;
	void TwitterButton()
	{
		_maineffsound.maineff(0);
		GameObject game = Instantiate(_coming, transform.position, Quaternion.identity) as GameObject;
        game.transform.parent = _Intro_UIRoot.transform;
        game.transform.localPosition = new Vector3(0, 0, 0);
        game.transform.localScale = new Vector3(1, 1, 1);
		Destroy(game,3.0f);
	}
	
	// Use this for initialization
	void Start () {
		_Intro_UIRoot = GameObject.Find("Intro_UIRoot");
		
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
