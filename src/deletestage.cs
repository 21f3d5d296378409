/*
 * Removes earlier run sections as this object passes trigger markers. Leaving StageCheck_N, for N
 * from 2 to 6, finds the clone named Hard_1Stage_(N-1)(Clone) and destroys it two seconds later.
 * GameObject.Find matches only active objects by exact name.
 */
using UnityEngine;

public class deletestage : MonoBehaviour 
{

	void OnTriggerExit2D(Collider2D other)
	{
		switch(other.transform.tag)
		{
		case "StageCheck_2":
		{
			GameObject _section = GameObject.Find("Hard_1Stage_1(Clone)");
			Destroy(_section,2f);
			break;
		}
		case "StageCheck_3":
		{
			GameObject _section = GameObject.Find("Hard_1Stage_2(Clone)");
			Destroy(_section,2f);
			break;
		}
		case "StageCheck_4":
		{
			GameObject _section = GameObject.Find("Hard_1Stage_3(Clone)");
			Destroy(_section,2f);
			break;
		}
		case "StageCheck_5":
		{
			GameObject _section = GameObject.Find("Hard_1Stage_4(Clone)");
			Destroy(_section,2f);
			break;
		}
		case "StageCheck_6":
		{
			GameObject _section = GameObject.Find("Hard_1Stage_5(Clone)");
			Destroy(_section,2f);
			break;
		}
		}
		
	}


}
