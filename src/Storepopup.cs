/*
 * backButton destroys the whole popup. storeButton logs and spawns _Game as a child for one
 * second, so that child also goes if the popup is destroyed first.
 */
using UnityEngine;

public class Storepopup : MonoBehaviour {
	public GameObject _Game;
	void backButton()
	{ 
		Destroy(gameObject);
	}
	
	void storeButton()
	{
		Debug.Log("구글연동");
		
		GameObject game = Instantiate(_Game, transform.position, Quaternion.identity) as GameObject;
        game.transform.parent = gameObject.transform;
        game.transform.localPosition = new Vector3(0, 0, 0);
        game.transform.localScale = new Vector3(1, 1, 1);
		Destroy(game,1.0f);
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
