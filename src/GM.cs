using UnityEngine;

/// <summary>
/// Scene-wide run state shared through INSTENS(); its Awake must run before other scripts call it
/// in Start or Update.
/// </summary>
public class GM : MonoBehaviour 
{
	public int combocnt;
	public int jumpcnt;
	
	public bool CheckDie; //die상태 확인
	public int Life;//life 할당
	
	public float _jump;//y축 점프 수치
	public float _speed;//일정 속도 할당 변수
	public bool _jumpdelay;//점프 딜레이 bool

	public bool paused;//pause 상태를 체크하는 bool
	/// <summary>
	/// Starts at 0.1 rather than 0, so the first ratio is never 0 even before time accumulates.
	/// </summary>
	public float _timeCnt = 0.1f; 
	public float _distance;

		
	public float _jumping;//높은 장애물을 만났을때 점프값 
	public float _bgspeed;//배경 스피드
	
	public float _BGgraundspeed;//배경 땅 스피드
	public bool _end;
	
	Transform _Player;//몸체(플레이어)
	public ParticleSystem _particle;
	
	AudioSource _Gamesound;//배경음 할당
	int _bgmset;//PlayerPrefs값 할당
	
	public State _State;
	public condition _Condition;
	public int _Dis;
	
	public GameObject _pink;
	public GameObject _yello;
	public GameObject _red;
	
	
	
	
	public GameObject _playchar;
	
	
	int _charchack;
	//item
	public GameObject _pinkboard;
	public GameObject _yelloboard;
	public GameObject _redboard;
	
	public GameObject _playboard;//playboard의 값을 받아옴

	string ItemNumber;
	

	void OnApplicationPause(bool pauseStatus) //앱 일시정지 체크
	{
		if(pauseStatus == true) 
		{
			paused = pauseStatus;
			
			if(Variables._gamestart == 1)//지정한 값을 받아옴
			{
				PauseButton.INSTENS().pausepopup();//pause popup창을 실행
			}
		}
	}
	
	
	private static GM S_instens;//static 변수
	public static GM INSTENS()//GM cs 파일의 값을 받아옴
	{
		return S_instens;
	}
	public void Distance()
	{
		// Stores elapsed time divided by _Dis in the slot for the current difficulty; with _Dis of
		// 0 the float division gives infinity.
		switch(Variables.Difficultybump)
		{
			case Difficulty.normalset:
				Variables.nofruition = _timeCnt / _Dis;
				break;
			case Difficulty.hardset:
				Variables.hafruition = _timeCnt / _Dis;
				break;
			case Difficulty.crazy:
				Variables.crfruition = _timeCnt / _Dis;
				break;
		}
	
	}
	
	void Character()
	{
		_charchack = PlayerPrefs.GetInt("char");
		switch (_charchack)
		{
			case 1 : 
				Debug.Log ("pin");
				GameObject _pin = Instantiate(_pink, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
				_pin.transform.parent = _Player.transform;
				_pin.transform.localPosition = new Vector3(0f,0f,0f);
				_pin.transform.localScale =new Vector3(1f,1f,1f);
				_playchar = _pin;
				
				break;
			case 2 :
				Debug.Log ("red");
				GameObject _redchar = Instantiate(_red, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
				_redchar.transform.parent = _Player.transform;
				_redchar.transform.localPosition = new Vector3(0f,0f,0f);
				_redchar.transform.localScale =new Vector3(1f,1f,1f);
				_playchar = _redchar;
				
				break;
			case 3 :
				Debug.Log ("yellow");
				GameObject _yel = Instantiate(_yello, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
				_yel.transform.parent = _Player.transform;
				_yel.transform.localPosition = new Vector3(0f,0f,0f);
				_yel.transform.localScale =new Vector3(1f,1f,1f);
				_playchar = _yel;
				
				break;
		}
	}
	void Itemchack()
	{
		_charchack = PlayerPrefs.GetInt("char");
		ItemNumber = PlayerPrefs.GetString("ItemNumber");
		
		
		// A board is spawned only when ItemNumber is exactly "00" in Normal state; any other value
		// leaves _playboard unset.
		if(_State == State.Normal && ItemNumber == "00")
		{
			switch (_charchack)
			{
				case 1:
					
						GameObject itempin = Instantiate(Resources.Load<GameObject>("Board/pinkboard"), transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
						if(itempin != null)
						{
							itempin.transform.parent = _Player.transform;
							// Offset 0.03 below the player so the board sits under the character.
							itempin.transform.localPosition = new Vector3(0f,-0.03f,0f);
							itempin.transform.localScale =new Vector3(1f,1f,1f);
							_playboard = itempin;
						}
					
					break;
				case 2 :
					
						GameObject itemred = Instantiate(Resources.Load<GameObject>("Board/Redboard"), transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
						if(itemred != null)
						{
							itemred.transform.parent = _Player.transform;
							itemred.transform.localPosition = new Vector3(0f,-0.03f,0f);
							itemred.transform.localScale =new Vector3(1f,1f,1f);
							_playboard = itemred;
						}
					break;
				case 3 :
					
						GameObject itemyello = Instantiate(Resources.Load<GameObject>("Board/yellowboard"), transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
						if(itemyello != null)
						{
							itemyello.transform.parent = _Player.transform;
							itemyello.transform.localPosition = new Vector3(0f,-0.03f,0f);
							itemyello.transform.localScale =new Vector3(1f,1f,1f);
							_playboard = itemyello;
						}
					break;
			}
		}
	}
	
	
	
	
	
	void Awake()//값을 불러옴
	{
		S_instens = this;//스태틱 변수에 자신을 할당
		_State = State.Normal;
		
		// Must run before Character() and Itemchack(), which parent the spawned objects to
		// _Player.
		_Player = GameObject.Find("Player").GetComponent<Transform>();//Player 몸체를 가져옴
		if(_Player == null)
		{
			Debug.Log ("_Player == null");
		}

		_particle =GameObject.Find("particle").GetComponent<ParticleSystem>();//particle sytem 을 불러옴
		if(_particle == null)
		{
			Debug.Log ("_particle == null");
		}	
		
		Character();//캐릭터 불러오는 함수 실행
		Itemchack();
		
		_Gamesound = GameObject.Find("Gamesound").GetComponent<AudioSource>();//Gamesound의 Audio를 가져옴
		if(_Gamesound == null)
		{
			Debug.Log ("_Gamesound == null");
		}
		
	}
	
	void Start () //초기화
	{

		
	}

	void Update () //지속 적으로 변하는 함수
	{
		
		if(!CheckDie)//지정한 값을 받아옴
		{
			
			if(Variables._gamestart == 1)//지정한 값을 받아옴
			{
				_timeCnt+=Time.deltaTime;
				Distance();
			}
			
			// Read every frame while alive so a settings change applies mid-run and the death mute
			// stays; values other than 0 or 1 leave mute as it was.
			_bgmset = PlayerPrefs.GetInt("gameBGM");//지정한 값을 받아옴
			switch(_bgmset)
			{
			
				case 0:
					_Gamesound.mute = true;//음소거
					break;
				case 1:
					_Gamesound.mute = false;//음 재생
					break;
			}
		}
	}
}
