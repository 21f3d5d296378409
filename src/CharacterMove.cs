using UnityEngine;


/// <summary>
/// Reads jump input in Update and applies it in FixedUpdate, and slides the player in from the left
/// before the run starts.
/// </summary>
public class CharacterMove : MonoBehaviour 
{
	private bool didFlap = false;//flap 값 초기화
	public KeyCode _Key;
	bool _start = false;//시작했는지 체크
	
	public effsound _Effsound;
	
	int _bgmset;//배경음 체크
	
	
	
	
	
	
	
	AudioSource _audio;
	
	void Awake()
	{
		_audio = GameObject.Find("Main Camera").GetComponent<AudioSource>();//Main Camera에서 Audio를 GAME 오브젝트에 넣는다
		if(_audio == null)
		{
			Debug.Log ("_audio == null");//null 값이 들어 오면 null 출력
		}
	}
	
	void Start ()//초기화
	{		
		_start = true;//시작 체크 true
		GM.INSTENS()._speed =0;//게임이 시자 되지전에 벽과 장애물은 break상태 유지
	}

	void FixedUpdate () //일정하게 변하는 함수
	{
		// Velocity is set directly rather than added, so each jump has the same height regardless
		// of current fall speed.
		if (didFlap && GM.INSTENS()._jumpdelay != true && GM.INSTENS()._Condition == condition.Basic)//점프 입력이 있고 기본 상태일때 실행
		{
			rigidbody2D.velocity = new Vector3(0, GM.INSTENS()._jump, 0);//y축 방향으로 jump수치 만큼 점프										
			Animationmanager.INSTENS().jumpani();//애니메이션을 넣어줌
			didFlap = false;//flap 값 초기화
			// Clears the touch flag only after the physics step has consumed the flap, so one
			// press gives one jump.
			JumpButton._OnTouch = false;
		}
	}
	
	
	void Update () //지속 적으로 변하는 함수
	{

			// Reads "gameBGM", the key the music switches save and GM reads for its own audio
			// source.
			_bgmset = PlayerPrefs.GetInt("gameBGM");
		
		
		// The key and the button alike need _jumpdelay true and the player alive.
		if ((Input.GetKeyDown(_Key)|| JumpButton._OnPress) && GM.INSTENS()._jumpdelay && GM.INSTENS().CheckDie != true)
		{

			didFlap = true;//flap 값 = true;
			// Clearing _jumpdelay blocks further jumps until a ground, safe or item collision sets
			// it true again.
			GM.INSTENS()._jumpdelay = false;//jump delay 가 반응을함으로 false	
			Variables.totaljump++;
			GM.INSTENS().jumpcnt++;
			GM.INSTENS()._particle.Stop ();//나이스 파티클 중지
		}
		
		
		if(_start && Variables._gamestart == 1)//시작 버튼을 눌렀을때
		{
			// Moves 0.04 per frame from its start until x passes -2; only then does scrolling
			// begin at speed 5.2.
			if(gameObject.transform.localPosition.x <= -2f)//캐릭터가 -2f가 작을땐 실행
			{
				gameObject.transform.localPosition += new Vector3(0.04f,0,0);//x축으로 0.04f 더한다.
			}
			else
			{
				_start = false;//_start 의 값을 초기화
				GM.INSTENS()._speed = 5.2f;//speed에 값을 넣어준다.

				if(_bgmset == 0)//지정한 값을 받아옴
				{
					_audio.mute = true;//0 일시 음소거 시킴
				}
				else 
				{
					_audio.Play();//그렇지 않을시 재생
				}				
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll)
	{

		if(coll.transform.tag == "Ground" )//땅과 충돌
		{
			GM.INSTENS()._jumpdelay = true; 
			
			Animationmanager.INSTENS().move();//달리는 애니메이션
			GM.INSTENS()._Condition=condition.Basic;
			if(!GM.INSTENS().CheckDie)
			{
				GM.INSTENS()._particle.Play();//나이스 파티클 재생
			}
		}
	}
}
