/*
 * When it receives FacebookButton, it plays button sound 0 and spawns the _coming prefab under the
 * object named "Main", at local origin with unit scale, then removes the copy after three seconds.
 * Start must have found both references before the first press.
 */
using UnityEngine;

public class Facebook_Button : MonoBehaviour {
	
	public GameObject _coming;
	
	maineffsound _maineffsound;
	GameObject _Intro_UIRoot;
	void FacebookButton()
	{
		_maineffsound.maineff(0);
		
		GameObject game = Instantiate(_coming, transform.position, Quaternion.identity) as GameObject;
        game.transform.parent = _Intro_UIRoot.transform;
        game.transform.localPosition = new Vector3(0, 0, 0);
        game.transform.localScale = new Vector3(1, 1, 1);
		Destroy(game,3.0f);
	}
	
	void Start () {
		_Intro_UIRoot = GameObject.Find("Main");
		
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
