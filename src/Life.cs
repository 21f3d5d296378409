/*
 * Tracks the player's remaining chances in GM.INSTENS().Life and shows them on the two heart
 * sprites that Awake finds among the children. Lifereduction lowers Life from 2 or 1 and greys the
 * matching heart. At 0 it stops speed, particles and game sound, plays the die animation, sets
 * CheckDie and shows the game-over popup under PlayUI 0.8 seconds later. SuccessCombo gives back a
 * chance only when Life is 1.
 */
using UnityEngine;

public class Life : MonoBehaviour {
	static Life S_instens;
	
	public static Life INSTENS()
	{
		return S_instens;
	}
	
	GameObject _PlayUI;

	public GameObject _GameOverpopup;
	
	Animator _animator;
	AudioSource _audio;
	public effsound _effsound;
	
	UISprite heart1;
	UISprite heart2;
	
	void Getchild()//get 매니져
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "heart1":
				heart1 = childTransform.GetComponent<UISprite>();
				break;
			case "heart2":
				heart2 = childTransform.GetComponent<UISprite>();
				break;
				
			}
		}
		
		if(heart1 == null)
		{
			Debug.Log("heart1 == null");
		}
		if(heart2 == null)
		{
			Debug.Log("heart2 == null");
		}
		
		_audio = GameObject.Find("Gamesound").GetComponent<AudioSource>();
		if(_audio == null)
		{
			Debug.Log("_audio == null");
		}
	}
	
	public void SuccessCombo() // 성공 함수
	{
		if(GM.INSTENS().Life == 1)
		{
			GM.INSTENS().Life++;
			heart2.spriteName = "fs_play_chance_01_v01";
		}
		else if(GM.INSTENS().Life == 2)
		{
		}
	}
	
	public void Lifereduction()//라이프 감소함수
	{
		switch(GM.INSTENS().Life)
		{
		// Life is already 0 here, so only a hit with no chances left ends the run. A hit at 1 just
		// brings Life to 0, and the next hit dies.
		case 0:
			GM.INSTENS()._speed = 0;//속도를 멈추고
			Animationmanager.INSTENS().die();//죽는 애니매니션 작동
			GM.INSTENS()._particle.Stop();
			GM.INSTENS().CheckDie = true;//체크를 켜준후에
			_audio.mute = true;
			heart1.spriteName = "fs_play_chance_02_v01";
			heart2.spriteName = "fs_play_chance_02_v01";
			Invoke("gameoverpopup", 0.8f);//0.8초후에 팝업을 띄운다
			break;//벗어남
					
		case 1:
			GM.INSTENS().Life-=1;
			heart1.spriteName = "fs_play_chance_02_v01";
			break;//벗어남
			
		case 2:
			GM.INSTENS().Life-=1;
			heart2.spriteName = "fs_play_chance_02_v01";
			break;
		}
	}
	
	void gameoverpopup() //0.8초후에 팝업을 띄우는 함수
	{
		GameObject popup = Instantiate(_GameOverpopup, transform.position, Quaternion.identity) as GameObject;
		popup.transform.parent = _PlayUI.transform;
		popup.transform.localPosition = new Vector3(0, 0, 0);
		popup.transform.localScale= new Vector3(1,1,1);
	}	
	
	void Awake () 
	{
		S_instens = this;
		Getchild ();
	}
	
	void Start () {
		_PlayUI = GameObject.Find("PlayUI");
	}
	
	
	void Update () {
	}
}
