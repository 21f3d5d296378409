/*
 * Awake caches the title and content labels. Start writes this object's own name into both, so an
 * entry named "2" shows "2" in each.
 */
using UnityEngine;

public class QuestLabel : MonoBehaviour
{
	private UILabel _QuestTitleLabel;
	private UILabel _QuestContentLabel;

	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "QuestTitleLabel":
				_QuestTitleLabel = child.GetComponent<UILabel> ();
				break;
			case "QuestContentLabel":
				_QuestContentLabel = child.GetComponent<UILabel> ();
				break;
			}
		}

		if (_QuestContentLabel == null) {
			Debug.Log ("_QuestContentLabel == null");
		}
		if (_QuestTitleLabel == null) {
			Debug.Log ("_QuestTitleLabel == null");
		}
	}


	void Awake ()
	{
		// Runs in Awake, so the labels are ready before Start writes their text.
		Getchild ();
	}
	// Use this for initialization
	void Start ()
	{
		_QuestContentLabel.text = gameObject.name;
		_QuestTitleLabel.text = gameObject.name;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
