using UnityEngine;

/// <summary>
/// Hides this image on press and resumes time; Escape quits the app.
/// </summary>
public class PlayButton : MonoBehaviour {	//이미지를 누르면 해당버튼을 끄기위한 스크립트

	void playbutten()
	{
		// Undoes a pause that set timeScale to 0.
		Time.timeScale = 1; //타임스케일을 1로 돌려
		gameObject.SetActive(false); //없에

	}
	
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKey("escape")) 
		{
			Application.Quit();
		}
	}
}
