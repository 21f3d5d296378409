using UnityEngine;

public class Off : MonoBehaviour {

	void noButton()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Quit does nothing in the editor, so only the log shows there.
	/// </summary>
	void yesButton()
	{
		Application.Quit(); //게임 종료
		Debug.Log("종료");
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
