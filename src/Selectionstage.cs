/*
 * Runs the stage-selection screen: a stage page from 1 to 3, a difficulty, and popups for stats
 * and inventory. Awake gathers the buttons and stage label from the direct children, the
 * AudioSource on Main Camera and the Stage transform. It then publishes the instance that other
 * scripts read for _Difficulty. The difficulty handlers also copy their choice into
 * Variables.Difficultybump. startButton copies the page into Variables.Pagebump, hides this screen
 * and sets Variables._gamestart to 1.
 */
using UnityEngine;

public class Selectionstage : MonoBehaviour
{
	#region 변수들
	/// <summary>
	/// InformationButton clones this prefab as a child of this screen, and the clone stays open.
	/// </summary>
	public GameObject _Levelstats;
	/// <summary>
	/// InventoryButton clones this prefab; unlike the stats popup, its clone is destroyed two
	/// seconds later.
	/// </summary>
	public GameObject _Inventory;

	// 스테이지 난이도 별 프렙
	//1-1
	public GameObject _stage1normal;
	public GameObject _stage1hard;
	public GameObject _stage1crazy;

	//1-2
	public GameObject _stage2normal;
	public GameObject _stage2hard;
	public GameObject _stage2crazy;

	//1-3
	public GameObject _stage3normal;
	public GameObject _stage3hard;
	public GameObject _stage3crazy;

	// 선택된 스테이지 지정
	private Transform _Playthemap;

	//범프
	private int _bgmset = 0;

	//버튼들
	private UIButton _normalButton;
	private UIButton _hardButton;
	private UIButton _crazyButton;

	private UIButton _startButton;
	//스테이지 네임
	public UILabel _stagenameLabel;

	//사운드
	public effsound _Effsound;
	public Gamesound _Gamesound;
	private AudioSource _audio;
	//페이지
	public int _Page = 0;

	//난이도
	public Difficulty _Difficulty;
	#endregion

	/// <summary>
	/// Assigned in Awake, so INSTENS returns null to any caller that runs before this object's
	/// Awake.
	/// </summary>
	private static Selectionstage S_instens;
	public static Selectionstage INSTENS( )
	{
		return S_instens;
	}
	//버튼들 채움
	void Getchild( )
	{
		foreach( Transform childTransform in this.gameObject.transform )
		{
			switch( childTransform.name )
			{
				case "normalButton":
					{
						_normalButton = childTransform.GetComponent<UIButton>();
						break;
					}
				case "hardButton":
					{
						_hardButton = childTransform.GetComponent<UIButton>();
						break;
					}
				case "crazyButton":
					{
						_crazyButton = childTransform.GetComponent<UIButton>();
						break;
					}
				case "startButton":
					{
						_startButton = childTransform.GetComponent<UIButton>();
						break;
					}
				case "stagenameLabel":
					{
						_stagenameLabel = childTransform.GetComponent<UILabel>();
						break;
					}
			}
		}
		if( _normalButton == null )
		{
			Debug.Log( "_normalButton == null" );
		}
		if( _hardButton == null )
		{
			Debug.Log( "_hardButton == null" );
		}
		if( _crazyButton == null )
		{
			Debug.Log( "_crazyButton == null" );
		}
		if( _startButton == null )
		{
			Debug.Log( "_startButton == null" );
		}
		if (_stagenameLabel == null )
		{
			Debug.Log( "_stagenameLabel == null" );
		}
		// Main Camera and Stage are found by name across the whole scene; Stage becomes the parent
		// of each stage clone in startButton.
		_audio = GameObject.Find( "Main Camera" ).GetComponent<AudioSource>( );
		if( _audio == null )
		{
			Debug.Log( "_audio == null" );
		}
		_Playthemap = GameObject.Find( "Stage" ).GetComponent<Transform>( );
		if( _Playthemap == null )
		{
			Debug.Log( "_Playthemap == null" );
		}
		// Difficulty defaults to normal each time the children are gathered; stage.Start then sets
		// Variables.Difficultybump to match, or this to the retried one.
		_Difficulty = Difficulty.normalset;
	}

	/// <summary>
	/// Each difficulty handler writes the choice twice: into _Difficulty for startButton and
	/// INSTENS readers, and into the static Variables.Difficultybump.
	/// </summary>
	void normalButton( )
	{
		Debug.Log( "노말" );
		_Difficulty = Difficulty.normalset;
		Variables.Difficultybump = Difficulty.normalset;
	}
	void hardButton( )
	{ 
		Debug.Log( "하드" );
		_Difficulty = Difficulty.hardset;
		Variables.Difficultybump = Difficulty.hardset;
	}
	void crazyButton( )
	{ 
		Debug.Log( "cr" );
		_Difficulty = Difficulty.crazy;
		Variables.Difficultybump = Difficulty.crazy;
	}

	void InformationButton( )
	{
		Debug.Log( "info" );
		// The popup is parented under this screen and reset to zero local position and unit scale,
		// so it sits at this screen's origin wherever Instantiate placed it.
		GameObject Popup = Instantiate( _Levelstats, transform.position, Quaternion.identity ) as GameObject;
		Popup.transform.parent = gameObject.transform;
		Popup.transform.localPosition = new Vector3(0f,0f,0f);
		Popup.transform.localScale = new Vector3(1f,1f,1f);
	}
	void InventoryButton( )
	{
		Debug.Log( "인벤" ); 
		GameObject Popup = Instantiate( _Inventory, transform.position, Quaternion.identity ) as GameObject;
		Popup.transform.parent = gameObject.transform;
		Popup.transform.localPosition = new Vector3(0f,0f,0f);
		Popup.transform.localScale = new Vector3(1f,1f,1f);
		Destroy( Popup,2f);
	}
	
	void LeftButton( )
	{
		// Decrement first, then clamp. From page 1 the page drops to 0 and is set back to 1,
		// leaving the label unchanged; from page 3 it goes to 2 and the label shows the page 2
		// text.
		_Page --;
		if( _Page >= 1 )
		{
			switch( _Page )
			{
				case 1:
					{
						_stagenameLabel.text = "Stage 1. Pudding";
						break;
					}
				case 2:
					{
						_stagenameLabel.text = "스테이지 2";
						break;
					}
				case 3:
					{
						_stagenameLabel.text = "스테이지 3";
						break;
					}
			}
		}
		else if( _Page <= 0 )
		{
			_Page = 1;
		}
	}
	void RightButton( )
	{
		// The same pattern runs upward: from page 3 the page becomes 4, matches no label case and
		// is set back to 3 below.
		_Page ++;
		if( _Page <= 3  )
		{
			switch( _Page )
			{
				case 1:
					{
						_stagenameLabel.text = "Stage 1. Pudding";
						break;
					}
				case 2:
					{
						_stagenameLabel.text = "스테이지 2";
						break;
					}
				case 3:
					{
						_stagenameLabel.text = "스테이지 3";
						break;
					}
			}
		}
		if( _Page >= 4 )
		{
			_Page = 3;
		}
	}
	//플레이 버튼 누르면 스테이지 나옴
	public void startButton()
	{
		// On page 1 the difficulty chooses which of the three stage 1 prefabs is cloned under
		// Stage. The page 2 and 3 branches only hide this screen and set _gamestart.
		Debug.Log(_Page);
		if (_Page == 1)
		{
			Variables.Pagebump = _Page;
			switch( _Difficulty)
			{
			case Difficulty.normalset:
				GameObject NorObj = Instantiate (_stage1normal,transform.position, Quaternion.identity) as GameObject;
				NorObj.transform.parent = _Playthemap.transform;
				NorObj.transform.localPosition = new Vector3(0f,0f,0f);
				NorObj.transform.localScale = new Vector3(1f,1f,1f);
				// Hiding this object stops its button handling; _gamestart set to 1 is the flag
				// the ground scroll checks before it moves.
				gameObject.SetActive(false);
                Variables._gamestart = 1;
				break;
			case Difficulty.hardset:
				GameObject hardObj = Instantiate (_stage1hard,transform.position, Quaternion.identity) as GameObject;
				hardObj.transform.parent = _Playthemap.transform;
				hardObj.transform.localPosition = new Vector3(0f,0f,0f);
				hardObj.transform.localScale = new Vector3(1f,1f,1f);
				gameObject.SetActive(false);
                Variables._gamestart = 1;
				break;
			case Difficulty.crazy:
				GameObject craObj = Instantiate (_stage1crazy,transform.position, Quaternion.identity) as GameObject;
				craObj.transform.parent = _Playthemap.transform;
				craObj.transform.localPosition = new Vector3(0f,0f,0f);
				craObj.transform.localScale = new Vector3(1f,1f,1f);
				gameObject.SetActive(false);
                Variables._gamestart = 1;
                break;
			}
		}
		if (_Page == 2)
		{
			Variables.Pagebump = _Page;
			switch( _Difficulty)
			{
			case Difficulty.normalset:


				gameObject.SetActive(false);
                Variables._gamestart = 1;
				break;
			case Difficulty.hardset:


				gameObject.SetActive(false);
                Variables._gamestart = 1;
				break;
			case Difficulty.crazy:
                gameObject.SetActive(false);
                Variables._gamestart = 1;
				break;
			}
		}
		if (_Page == 3)
		{
			Variables.Pagebump = _Page;
			switch (_Difficulty)
			{
				case Difficulty.normalset:
					gameObject.SetActive(false);
					Variables._gamestart = 1;
					break;
				case Difficulty.hardset:
					gameObject.SetActive(false);
					Variables._gamestart = 1;
					break;
				case Difficulty.crazy:
					gameObject.SetActive(false);
					Variables._gamestart = 1;
					break;
			}
		}

	}

	void CloseButton( )
	{
		// Replaces this scene with the one named Intro through Application.LoadLevel.
		Application.LoadLevel( "Intro" );
	}
	void Awake( )
	{
		Getchild( );
		S_instens = this;
	}
	
	void Start( )
	{
        // Start clears the game-started flag and opens on page 1, so a first LeftButton press
        // clamps straight back to 1.
        Variables._gamestart = 0;
		_Page = 1;
	}
	
	void Update( )
	{
    }
}
