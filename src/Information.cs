/*
 * Fills a result panel when it opens. Awake finds the mode and clear sprites among the direct
 * children. Start then shows the clear sprite if GM reports the run ended, and picks the mode
 * sprite from the difficulty held by Selectionstage's instance. Both instances must exist before
 * Start runs, because the end check and modeset read them directly.
 */
using UnityEngine;

public class Information : MonoBehaviour {


	private UISprite _modeSprite;
	private UISprite _clearSprite;

    void Getchild( )
    {
        foreach( Transform childTransform in this.gameObject.transform )
        {
            switch( childTransform.name )
            {
		    	case "modeSprite":
			    {
				    _modeSprite = childTransform.GetComponent<UISprite>();
				    break;
			    }
		    	case "clearSprite":
			    {
				    _clearSprite = childTransform.GetComponent<UISprite>();
				    break;
			    }
            }
        }
        if( _modeSprite == null )
        {
            Debug.Log( "_modeSprite == null" );
        }
        if( _clearSprite == null )
        {
            Debug.Log( "_clearSprite == null" );
        }

    }
    void modeset( )
    {
	    if (Selectionstage.INSTENS()._Difficulty == Difficulty.normalset)
		{
			_modeSprite.spriteName = "fs_result_normal-mode_v01";
        }
		if (Selectionstage.INSTENS()._Difficulty == Difficulty.hardset)
		{
			_modeSprite.spriteName = "fs_result_hard-mode_v01";
        }
		if (Selectionstage.INSTENS()._Difficulty == Difficulty.crazy)
		{
			_modeSprite.spriteName = "fs_result_crazy-mode_v01";
        }
    }

    // Use this for initialization
    void Awake( ) {
        Getchild();
    }
    void Start ()
    {
		// This line only switches the clear sprite on. If _end is false, the sprite keeps whatever
		// active state it had in the scene.
		if (GM.INSTENS()._end == true )
		{
			_clearSprite.gameObject.SetActive(true);
		}
        modeset( );

	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
