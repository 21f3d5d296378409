using UnityEngine;

/// <summary>
/// Handles collisions by tag: lives, landing, the goal door, forced high jumps and the
/// three-in-a-row item combo.
/// </summary>
public class Characterconflict : MonoBehaviour {

	/// <summary>
	/// p, c and h count landings on "a", "b" and "c" blocks; a combo succeeds only while the other
	/// two counts stay 0, and a failed one clears all three.
	/// </summary>
	public int p,c,h,_combo;
	/// <summary>
	/// _blockTime counts frames at the held frame rate spent on an item block; on leaving it,
	/// _blockTime / 10 must be in (0, 3], e.g. 25 frames gives 2.5.
	/// </summary>
	float _blockTime;
	bool _onBlock ;

		



	GameObject _PlayUI;
	public GameObject _END;
	Animator _animator;
	int _Vibratset;
	public effsound _Effsound;
	
	private static Characterconflict S_instens;
	public static Characterconflict INSTENS()
	{
		return S_instens;
	}
	
	void OnCollisionEnter2D(Collision2D coll)//obstacle충돌
	{
	

		if(coll.transform.tag == "Damagezone" )//damaged container 
		{			

			// At one life or fewer the life is taken here, then Lifereduction is called as well;
			// above one only Lifereduction runs.
			if(GM.INSTENS ().Life <= 1)//life 1 이하 일때
			{
				GM.INSTENS ().Life--;
				Life.INSTENS().Lifereduction();
				
				if(_Vibratset ==1)
				{
					Handheld.Vibrate(); //진동
				}
				
				// Re-enabling jump after the last life lets the jump input run again during the
				// death fall.
				GM.INSTENS()._jumpdelay = true;
			}
			else //life 가 1이 이상일때
			{
			   Life.INSTENS().Lifereduction();//life 의 값을 받아 1을 감소
			}
		}
		
		if(coll.transform.tag == "SafeZone")//safe container
		{
			GM.INSTENS()._jumpdelay =true;
			JumpButton._Action =false;
			Animationmanager.INSTENS().move();//move() 발동
			if(!GM.INSTENS().CheckDie)
			{
			GM.INSTENS()._particle.Play();//particle 을 실행
			}
		}
		if(coll.transform.tag == "ani_a")//safe container
		{
			GM.INSTENS()._jumpdelay =true;
			JumpButton._Action =false;			
			if(!GM.INSTENS().CheckDie)
			{
			GM.INSTENS()._particle.Play();//particle 을 실행
			}
		}
		if(coll.transform.tag == "end")//door
		{
			GM.INSTENS()._end = true;//GM.end 값을 받아 true로 변경
			GM.INSTENS()._speed = 0;//speed 값을 받아 0으로 변경
			GM.INSTENS()._BGgraundspeed = 0;//BGgraundspeed의 값을 받아 0으로 변경
			
			// The end popup is placed at the centre of PlayUI at unit scale, so its prefab layout
			// sets how it looks.
			GameObject go = Instantiate(_END, transform.position, Quaternion.identity)as GameObject;	//clone 뜬다	
			go.transform.parent = _PlayUI.transform;//오브젝트가 PlayUI안 승하 상속
			go.transform.localPosition = new Vector3(0f,0f,0f);//좌표 값 0,0,0으로 만든다
			go.transform.localScale = new Vector3(1f,1f,1f);//크기 값을 1,1,1로 만든다.

		}
		if(coll.transform.tag == "a" )//item container
		{
			GM.INSTENS()._Condition=condition.Basic;
			GM.INSTENS()._jumpdelay =true;
			_onBlock = true;
			JumpButton._Action =false;
			if(!GM.INSTENS().CheckDie)
			{
				GM.INSTENS()._particle.Play();
			}
		}
		if(coll.transform.tag == "b" )//item container
		{
			GM.INSTENS()._Condition=condition.Basic;
			GM.INSTENS()._jumpdelay =true;
			_onBlock = true;
			JumpButton._Action =false;
			if(!GM.INSTENS().CheckDie)
			{
				GM.INSTENS()._particle.Play();
			}
		}
		if(coll.transform.tag == "c" )//item container
		{
			GM.INSTENS()._Condition=condition.Basic;
			GM.INSTENS()._jumpdelay =true;
			_onBlock = true;
			JumpButton._Action =false;
			if(!GM.INSTENS().CheckDie)
			{
				GM.INSTENS()._particle.Play();
			}
		}
		
		if(coll.transform.tag == "Jumping" && !GM.INSTENS().CheckDie)//높은 장애물
		{

			Animationmanager.INSTENS().forjump();//애니메이션 추가
			GM.INSTENS()._jumpdelay = false;//jump 딜레이 을 false상태 
			// Uses _jumping instead of _jump, so tall obstacles launch with their own strength.
			rigidbody2D.velocity = new Vector3(0, GM.INSTENS()._jumping, 0);//y축 방향으로 jump수치 만큼 점프
			GM.INSTENS()._particle.Stop();
		}
		// Landing on SafeZone or ani_a restores Basic so FixedUpdate in CharacterMove accepts the
		// next jump.
		if(coll.transform.tag == "SafeZone"||coll.transform.tag =="ani_a")
		{
			GM.INSTENS()._Condition =condition.Basic;
		}
		
	}
	
	
	void OnCollisionExit2D(Collision2D coll)
	{
		if(coll.transform.tag == "SafeZone"||coll.transform.tag =="ani_a")
		{			
			// Leaving the platform sets Jumpof, which blocks jumping mid-air until the next
			// landing.
			GM.INSTENS()._Condition =condition.Jumpof;
			GM.INSTENS()._particle.Stop();
		}	
		if(coll.transform.tag == "a" )
		{
			_onBlock = false;
			// The combo count rises on every "a" exit; the block only plays Success and is
			// destroyed after 0.3 s when the timing and match rules pass.
			_combo++;
			p ++;
			float _timing = _blockTime /10;
			_blockTime = 0;
			if(JumpButton._Action == true && _timing >0 && _timing <= 3 && c == 0&& h == 0)
			{
				Itemshow.INSTENS().ShowCombo();
				
				_animator = coll.transform.GetComponent<Animator>();
				if (_animator == null) 
				{
					Debug.Log("_animator == null"); 
				} 
				else 
				{					
					_animator.SetTrigger("Success");				
					Destroy(coll.transform.gameObject,0.3f);
				}
				// Three matching exits in a row finish a combo, award via SuccessCombo and add to
				// both the saved and per-run combo totals.
				if(_combo == 3)
				{
					Life.INSTENS().SuccessCombo();
					_combo =0;
					p =0;
					_blockTime =0;
					Itemshow.INSTENS().ShowCombo();
					Variables.totalcombo ++;										
					GM.INSTENS ().combocnt ++;				
				}
				
			}else if(JumpButton._Action == false || _timing >=0 || _timing <4 || c >=1 || h >=1)
			{
				_combo = 0;
				p =0; c =0; h =0;
				_blockTime = 0;
				Itemshow.INSTENS().ShowCombo();
			}
		}
		if(coll.transform.tag == "b" )
		{
			_onBlock = false;
			c ++;
			_combo++;
			float _timing = _blockTime /10;
			_blockTime=0;
			if(JumpButton._Action == true && _timing >0 && _timing <= 3 && p == 0 && h == 0)
			{
				Itemshow.INSTENS().ShowCombo();

				_animator = coll.transform.GetComponent<Animator>();
				if (_animator == null) 
				{
					Debug.Log("_animator == null"); 
				} 
				else 
				{					
					_animator.SetTrigger("Success");								
					Destroy(coll.transform.gameObject,0.3f);
				}	
				if(_combo == 3)
				{
					Life.INSTENS().SuccessCombo();
					_combo =0;
					c =0;
					_blockTime=0;
					Itemshow.INSTENS().ShowCombo();	
					Variables.totalcombo ++;										
					GM.INSTENS ().combocnt ++;
				}

			}else if(JumpButton._Action == false || _timing >=0 || _timing <4 || p >=1 || h >=1)
			{
				_combo = 0;
				p=0; c=0; h=0;
				_blockTime = 0;
				Itemshow.INSTENS().ShowCombo();
			}
			
		}
		if(coll.transform.tag == "c" )
		{
			_onBlock = false;
			h ++;
			_combo++;
			float _timing = _blockTime /10;
			_blockTime=0;
			if(JumpButton._Action == true && _timing >0 && _timing <= 3 && p == 0 && c ==0)
			{
				Itemshow.INSTENS().ShowCombo();
								
				_animator = coll.transform.GetComponent<Animator>();
				if (_animator == null) {
					Debug.Log("_animator == null"); 
				} else 
				{					
					_animator.SetTrigger("Success");					
					Destroy(coll.transform.gameObject,0.3f);
				}	
				if(_combo == 3)
				{
					Life.INSTENS().SuccessCombo();
					_combo =0;
					h =0;
					_blockTime=0;
					Itemshow.INSTENS().ShowCombo();
					Variables.totalcombo ++;										
					GM.INSTENS ().combocnt ++;
				}
			}else if(JumpButton._Action == false || _timing >=0 || _timing <4 || p >=1 || c >=1)
			{

				
				_combo = 0;
				p =0; c =0; h =0;
				_blockTime=0;
				Itemshow.INSTENS().ShowCombo();
			}			
		}		
	}
	void OnCollisionStay2D(Collision2D coll)//obstacle 계속 충돌
	{
		if(coll.transform.tag == "a" || coll.transform.tag == "b" || coll.transform.tag == "c")
		{
			GM.INSTENS()._Condition =condition.Basic;
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)//콜라이더와 충돌
	{
		if(other.transform.tag == "gg")//땅과 플레이어 사이 레이어
		{
			// Touching the "gg" trigger between ground and player pushes the player up with the
			// normal jump value.
			rigidbody2D.velocity = new Vector3(0, GM.INSTENS()._jump, 0);//y축 방향으로 jump수치 만큼 점프
		}
	}
	
	void OnTriggerExit2D(Collider2D other)//콜라이더와 충돌 중지
	{
		
	
	}
	
	void Awake()
	{
		S_instens = this;		
		
		
		_PlayUI = GameObject.Find("PlayUI");//게임 오브젝트를 가져옴
		_Vibratset = PlayerPrefs.GetInt("vibset");//seting 값 을 불러옴
		
		
		
	}
	
	void Start () //초기화
	{
		

	}
	
	void Update () //지속적으로 변하는 값
	{		

		if(!GM.INSTENS().CheckDie)//지정한 값을 받아옴
		{
			if(_onBlock)
			{
				// Counts frames at the rate the game holds (30 a second), by the time that passed,
				// so the (0, 3] window for combo timing does not depend on the device's frame rate.
				_blockTime += Time.deltaTime * Application.targetFrameRate;
			}
		}
		if(GM.INSTENS().CheckDie)//지정한 값을 받아옴
		{
			_onBlock = false;
			_blockTime = 0;
			// After death, vertical velocity is forced to -3.5 each frame, so the player sinks at
			// a fixed rate.
			rigidbody2D.velocity = new Vector3(0, -3.5f, 0);//y축 아래 방향으로 떨어짐
		}
		
	}
}
