using UnityEngine;

/// <summary>
/// Static flags let other scripts read the button state without holding a reference to it.
/// </summary>
public class JumpButton : MonoBehaviour {
		
	public static bool _OnPress;
	public static bool _Action;
	public static bool _OnTouch = false;

	// Use this for initialization
    void OnPress(bool isPressed)
    {
		// NGUI sends OnPress(true) on the touch and OnPress(false) on its release; both flags follow it.
		_OnPress = isPressed;
		_Action = isPressed;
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
