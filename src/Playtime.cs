/*
 * Start shows GM's _timeCnt on this label in "00.00" form, so 5.3 reads "05.30", only once death
 * is flagged.
 */
using UnityEngine;

public class Playtime : MonoBehaviour {
	UILabel _label;
	
	void Start () 
	{
		_label = gameObject.GetComponent<UILabel>();
		
		if(GM.INSTENS().CheckDie)
		{
			_label.text = GM.INSTENS()._timeCnt.ToString("00.00");
		}
		
	}
	
	void Update () {
	
	}
}
