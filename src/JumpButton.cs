using UnityEngine;

/// <summary>
/// Static flags let other scripts read the button state without holding a reference to it.
/// </summary>
public class JumpButton : MonoBehaviour {
		
	public static bool _OnPress;
	public static bool _Action;
	public static bool _OnTouch = false;

    public JumpButton ()
    {
    }
	// Use this for initialization
    void OnPress()
    {
		// Both flags follow press and release together.
		_OnPress = true;
		_Action = true;
    }
    void OnRelease()
    {
		_OnPress = false;
		_Action = false;
    }
    void Start ()
    {
	    
	}

    // Update is called once per frame
    void Update ()
    {
	
	}
}
