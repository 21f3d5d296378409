/*
 * StoreButton plays button sound 0 and spawns the _coming prefab under the "Main" object, at local
 * origin with unit scale, then removes it after three seconds. Start finds both references first.
 */
using UnityEngine;

public class Store_Button : MonoBehaviour {

	public GameObject _coming;
	
	maineffsound _maineffsound;
	GameObject _Main;
	void StoreButton()
	{
		_maineffsound.maineff(0);
		
		GameObject game = Instantiate(_coming, transform.position, Quaternion.identity) as GameObject;
        game.transform.parent = _Main.transform;
        game.transform.localPosition = new Vector3(0, 0, 0);
        game.transform.localScale = new Vector3(1, 1, 1);
		Destroy(game,3.0f);
	}
	
	// Use this for initialization
	void Start () {
		_Main = GameObject.Find("Main");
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
