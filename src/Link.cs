/*
 * Start forces the gameBGM preference to 1 and finds the main_bgm source. Each frame the source is
 * muted or unmuted from that preference. The Home message plays button sound 0 and spawns _Game
 * under the "Main" transform for three seconds.
 */
using UnityEngine;

public class Link : MonoBehaviour {

	public GameObject _Game;
	Transform _transform;
	maineffsound _maineffsound;
	int _bgmset;
	
	AudioSource _audio;
	void Home()
	{
		_maineffsound.maineff(0); //버튼사운드
		
		GameObject game = Instantiate(_Game, transform.position, Quaternion.identity) as GameObject;
		game.transform.parent = _transform;
		game.transform.localPosition = new Vector3(0, 0, 0);
		game.transform.localScale = new Vector3(1, 1, 1);
		Destroy(game.gameObject,3f);
	}
	
	void Start () 
	{
		PlayerPrefs.SetInt("gameBGM", 1); //플레이할때는 무조건 온시킨다
		
		_transform = GameObject.Find("Main").GetComponent<Transform>();
		if(_transform == null)
		{
			Debug.Log("_transform == null");
		}
		_audio = GameObject.Find("main_bgm").GetComponent<AudioSource>();
		if(_audio == null)
		{
			Debug.Log("_audio == null");
		}
		
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if(_maineffsound == null)
		{
			Debug.Log("_maineffsound == null");
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		_bgmset = PlayerPrefs.GetInt("gameBGM");
		// Any value other than 0 or 1 leaves the mute state as it was.
		switch(_bgmset)
		{
			case 0:
				_audio.mute = true;
			break;
			
			case 1:
			_audio.mute = false;
			break;
			
		}
	}
}
