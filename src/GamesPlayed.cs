/*
 * Shows the restart count for the difficulty picked on the stage-selection screen. Start reads
 * Selectionstage's instance and writes the matching Variables counter into the UILabel on the same
 * object. A difficulty matching none of the three leaves the label unchanged.
 */
using UnityEngine;

public class GamesPlayed : MonoBehaviour {

	private UILabel _label;

	// Use this for initialization
	void Start () 
    {
		_label = gameObject.GetComponent<UILabel>();

		if (Selectionstage.INSTENS()._Difficulty == Difficulty.normalset)
		{
			_label.text = Variables.norestartcnt.ToString();
		}
		if (Selectionstage.INSTENS()._Difficulty == Difficulty.hardset)
		{
			_label.text = Variables.harestartcnt.ToString();
		}
		if (Selectionstage.INSTENS()._Difficulty == Difficulty.crazy)
		{
			_label.text = Variables.crrestartcnt.ToString();
		}

	}
	void Save()
	{
	}
	
	// Update is called once per frame
	void Update () 
    {

	}
}
