/*
 * Steps a help panel through three pages of text and picture sprites. Awake finds the hold and
 * explanation sprites and the next and exit buttons among the direct children. Start shows the
 * next button and looks up the scene object named maineffsound, which both handlers use first.
 * NextButton advances the page counter and swaps both sprites. ExitButton restores the first
 * page's sprites and hands control back to the options popup.
 */
using UnityEngine;

public class GameManual : MonoBehaviour {

	private UISprite _holdSprite;
	private UIButton _exitbutton;
	private UIButton _nextbutton;
	private UISprite _ExplanationSprite;

	maineffsound _maineffsound;

	/// <summary>
	/// The page counter is read only after NextButton increments it, so from 0 the first press
	/// shows the second page's sprites.
	/// </summary>
	int _manualPage = 0;

	void Getchild( )
	{
		foreach( Transform childTransform in this.gameObject.transform )
		{
			switch( childTransform.name )
			{
			case "HoldSprite":
			{
				_holdSprite = childTransform.GetComponent<UISprite>();
				break;
			}
			case "ExitButton":
			{
				_exitbutton = childTransform.GetComponent<UIButton>();
				break;
			}
			case "NextButton":
			{
				_nextbutton = childTransform.GetComponent<UIButton>();
				break;
			}
			case "ExplanationSprite":
			{
				_ExplanationSprite = childTransform.GetComponent<UISprite>();
				break;
			}


			}
		}
		if( _holdSprite == null )
		{
			Debug.Log( "_holdSprite == null" );
		}
		if( _nextbutton == null )
		{
			Debug.Log( "_nextbutton == null" );
		}
		if( _exitbutton == null )
		{
			Debug.Log( "_exitbutton == null" );
		}
		if( _ExplanationSprite == null )
		{
			Debug.Log( "_ExplanationSprite == null" );
		}
	}

	void NextButton()
	{
		_maineffsound.maineff( 0 );
		// Because the increment comes before the switch, a press at 0 shows the _02 sprites and a
		// press at 1 shows _03. Reaching 2 then shows the exit button and sets the counter back to
		// 0.
		_manualPage ++;
		switch (_manualPage)
		{
		case 0:
		{
			_holdSprite.spriteName = "fs_option_text_01_v01";
			_ExplanationSprite.spriteName = "fs_option_image_01_v01";
			break;
		}
		case 1:
		{
			_holdSprite.spriteName = "fs_option_text_02_v01";
			_ExplanationSprite.spriteName = "fs_option_image_02_v01";
			break;
		}
		case 2:
		{
			_holdSprite.spriteName = "fs_option_text_03_v01";
			_ExplanationSprite.spriteName = "fs_option_image_03_v01";
			break;
		}

		}
			if (_manualPage >= 2 )
			{
				_exitbutton.gameObject.SetActive(true);
				_manualPage = 0;
			}
			else
			{
				_nextbutton.gameObject.SetActive(true);
			}

	}
	void ExitButton()
	{
		_maineffsound.maineff( 0 );
		_holdSprite.spriteName = "fs_option_text_01_v01";
		_ExplanationSprite.spriteName = "fs_option_image_01_v01";
		// Tells the options popup to return to its games menu and clears the popup's _winchack
		// flag.
		Optionspopup.INSTENS().GamesmenuButton();
		Optionspopup.INSTENS()._winchack = false;

		// The counter ends at 0 in either branch; the branch only decides whether the exit button
		// is shown or hidden.
		if (_manualPage > 2 )
		{
			_exitbutton.gameObject.SetActive(true);
			_manualPage = 0;
        }
        else
        {
            _exitbutton.gameObject.SetActive(false);
            _manualPage = 0;
        }

	}

	// Use this for initialization
	void Awake () 
	{
		Getchild();
	}
	void Start () 
	{
		_nextbutton.gameObject.SetActive(true);
		_maineffsound = GameObject.Find("maineffsound").GetComponent<maineffsound>();
		if( _maineffsound == null )
		{
			Debug.Log( "_maineffsound == null" );
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
