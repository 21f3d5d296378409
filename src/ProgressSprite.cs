/*
 * Shows the run's progress for the current difficulty as this sprite's fill and as text on the
 * child "Label". Start loads each difficulty's stored best, shows the current value, and saves it
 * as the new best when it is at least the stored one. When GM._end is set, it shows a full bar and
 * "100%" instead, then clears the flag.
 */
using UnityEngine;

public class ProgressSprite : MonoBehaviour {
	UISprite _sprite;
	UILabel _label;
	
	void Getchild()
	{
		foreach(Transform childTransform in gameObject.transform)
		{
			switch(childTransform.name)
			{
			case "Label":
				_label = childTransform.GetComponent<UILabel>();
				break;
			}
		}
		
		if(_label == null)
		{
			Debug.Log("_label == null");
		}
	}
	
	void Awake()
	{
		Getchild();
	}
	private float _time;
	void Start() 
	{
		Variables.nofruitiontemp = PlayerPrefs.GetFloat("nofruition");
		Variables.hafruitiontemp = PlayerPrefs.GetFloat("hafruition");
		Variables.crfruitiontemp = PlayerPrefs.GetFloat("crfruition");
		
		if(!GM.INSTENS()._end)
		{
			if(Variables.Difficultybump == Difficulty.normalset)
			{
				_time = Variables.nofruition;
				_sprite = gameObject.GetComponent<UISprite>();
				_sprite.fillAmount = _time;
				// fillAmount takes the raw 0 to 1 value, while the "%" in the format scales the
				// same value by 100 for the label.
				_label.text = _time.ToString("##.%");
				
				if(_time >= Variables.nofruitiontemp)//최고기록 세이브
				{
					PlayerPrefs.SetFloat("nofruition", Variables.nofruition);
				}
				
			}
			
			if(Variables.Difficultybump == Difficulty.hardset)
			{
				_time = Variables.hafruition;
				_sprite = gameObject.GetComponent<UISprite>();
				_sprite.fillAmount = _time;
				_label.text = _time.ToString("##.%");
				
				if(_time>= Variables.hafruitiontemp)//최고기록 세이브
				{
					PlayerPrefs.SetFloat("hafruition", Variables.hafruition);
				}
			}
			
			if(Variables.Difficultybump == Difficulty.crazy)
			{
				_time = Variables.crfruition;
				_sprite = gameObject.GetComponent<UISprite>();
				_sprite.fillAmount = _time;
				_label.text = _time.ToString("##.%");
				
				if(_time>= Variables.crfruitiontemp)//최고기록 세이브
				{
					PlayerPrefs.SetFloat("crfruition", Variables.crfruition);
				}
			}
		}
		else
		{
			_sprite = gameObject.GetComponent<UISprite>();
			_sprite.fillAmount = 1.0f;
			_label.text = _time.ToString("100%");
			
			// With _end cleared, the next Start of this script shows real progress again.
			GM.INSTENS()._end = false;
			}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
