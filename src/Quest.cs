/*
 * Switches a quest and stats panel between two tabs. _winchack is false while the quest tab is
 * active. Each tab handler only acts when the other tab is active, so pressing the current tab
 * again does nothing. The handler swaps the two buttons' normal sprites and which scroll view is
 * shown.
 */
using UnityEngine;

public class Quest : MonoBehaviour
{
	private bool _winchack;
	private Transform _QuestScrollView;
	private Transform _StatsScrollView;
	private UIButton _QuestButton;
	private UIButton _StatsButton;

	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "QuestScrollView":
				_QuestScrollView = child.GetComponent<Transform> ();
				break;
			case "StatsScrollView":
				_StatsScrollView = child.GetComponent<Transform> ();
				break;
			case "QuestButton":
				_QuestButton = child.GetComponent<UIButton> ();
				break;
			case "StatsButton":
				_StatsButton = child.GetComponent<UIButton> ();
				break;
			}
		}

		if (_QuestScrollView == null) {
			Debug.Log ("_QuestScrollView == null");
		}


		if (_StatsScrollView == null) {
			Debug.Log ("_StatsScrollView == null");
		}


		if (_QuestButton == null) {
			Debug.Log ("_QuestButton == null");
		}
		if (_StatsButton == null) {
			Debug.Log ("_StatsButton == null");
		}
	}

	/// <summary>
	/// Acts only when the stats tab is active; it selects the quest tab and resets _winchack.
	/// </summary>
	void QuestButton ()
	{
		if (_winchack == true) {
			_QuestButton.normalSprite = "fs_quest-stats_btn_quest_s_v01";
			_StatsButton.normalSprite = "fs_quest-stats_btn_stats_n_v01";
			_QuestScrollView.gameObject.SetActive (true);
			_StatsScrollView.gameObject.SetActive (false);
			_winchack = false;
		}
	}

	/// <summary>
	/// Despite its name, this is the stats tab handler; it acts only while the quest tab is active.
	/// </summary>
	void StatsScrollView ()
	{
		if (_winchack == false) {
			_StatsButton.normalSprite = "fs_quest-stats_btn_stats_s_v01";
			_QuestButton.normalSprite = "fs_quest-stats_btn_quest_n_v01";
			_StatsScrollView.gameObject.SetActive (true);
			_QuestScrollView.gameObject.SetActive (false);
			_winchack = true;
		}
	}

	void BackButton ()
	{
		Destroy (gameObject);
	}
	
	void Awake ()
	{
		Getchild ();
	}
	// Use this for initialization
	void Start ()
	{
		// Matches _winchack's default of false by showing the stats button unselected. The scroll
		// views' first visibility comes from the scene.
		_StatsButton.normalSprite = "fs_quest-stats_btn_stats_n_v01";
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
