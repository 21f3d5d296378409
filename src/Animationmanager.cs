using UnityEngine;

/// <summary>
/// Routes the run's animation triggers to both the character and its board; every trigger is sent
/// only while GM's state is Normal.
/// </summary>
public class Animationmanager : MonoBehaviour 
{
	private Animator _charanimator;//person의 애니메이션을 관리
	private Animator _itemanimator;//item board의 애니메이션을 관리
	private int _charchack;
	private static Animationmanager S_instens;
	
	public static Animationmanager INSTENS()
	{
		return S_instens;
	}
	
	private void Getchild()//person의 애니메이션을 가져옴
	{
		// The switch result is overwritten below by GM's spawned character, so GM must have run
		// Character() in its Awake before this Start.
		_charchack = PlayerPrefs.GetInt("char");
		switch (_charchack)
		{
			case 1 : _charanimator = transform.FindChild("pink(Clone)").GetComponent<Animator>();
				break;
			case 2 : _charanimator = transform.FindChild("Red(Clone)").GetComponent<Animator>();
				break;
			case 3 : _charanimator = transform.FindChild("yellow(Clone)").GetComponent<Animator>();
				break;
		}
		// GM._playchar is set in GM.Awake, which Unity runs before any Start, so this lookup sees
		// the spawned character.
		_charanimator = GM.INSTENS()._playchar.GetComponent<Animator>();//person의 애니메이션을 가져옴
		if(_charanimator == null)
		{
			Debug.Log ("_charanimator == null");//애니메이션 정보 을 불러올수 없으희 null 뜸
		}	
		// _playboard is only set when ItemNumber is "00" in GM.Itemchack; otherwise this is null
		// and move/jump triggers will throw.
		_itemanimator = GM.INSTENS()._playboard.GetComponent<Animator>();//item board의 애니메이션을 관리
		if(_itemanimator == null)
		{
			Debug.Log ("_itemanimator == null");//애니메이션 정보 을 불러올수 없으희 null 뜸
		}	
	}
	public void move()//person과 item board가 move함
	{		
		if(GM.INSTENS()._State == State.Normal)
		{
			_itemanimator.SetTrigger("move");//item board를 move상태로 변경
			_charanimator.SetTrigger("move");//person을 move상태로 변경
		}
	}
	public void jumpani()//person과 item board가 jump 애니메이션
	{
		
		if(GM.INSTENS()._State == State.Normal)//Player 가 노말 상태 일때
		{
			_itemanimator.SetTrigger("jump_b");//item board를 jump상태로 변경
			_charanimator.SetTrigger("jump_b");//person을 jump상태로 변경
			// Pressing the button while jumping speeds both animators to 1.7 and nothing here sets
			// them back to 1.
			if(JumpButton._OnPress)
			{
				_itemanimator.speed = 1.7f;
				_charanimator.speed = 1.7f;
			}
		}
	}

	public void die()//person과 item board가 죽엇을때 애니메이션
	{		
		if(GM.INSTENS()._State == State.Normal)//Player 가 노말 상태 일때
		{
			_itemanimator.SetTrigger("die");//item board를 die상태로 변경
			_charanimator.SetTrigger("die");//person을 die상태로 변경
		}
	}
	
	public void forjump()//person과 item board가 높게 점프할때 애니메이션
	{
		
		if(GM.INSTENS()._State == State.Normal)//Player 가 노말 상태 일때
		{
			_itemanimator.SetTrigger("forjump_b");//item board를 forjump_b 상태로 변경
			_charanimator.SetTrigger("forjump_b");//person을 forjump_b 상태로 변경
		}
	}
	private void Awake()//static 주소값을 불러옴
	{
		S_instens = this;
	}

	void Start () //초기화
	{
		Getchild();//Getchild()함수 를 불러옴
	}

	void Update ()
	{
	}
}
