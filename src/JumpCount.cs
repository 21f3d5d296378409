using UnityEngine;

public class JumpCount : MonoBehaviour {

	// Use this for initialization
	void Start () {
		UILabel _sprite = gameObject.GetComponent<UILabel>();
		// Read once when the label starts, so it shows the jump count at that moment.
		_sprite.text = GM.INSTENS().jumpcnt.ToString();
	}
	
	// Update is called once per frame
	void Update () {
			
	}
}
