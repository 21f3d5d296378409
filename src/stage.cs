/*
 * Sets up the play scene when it starts. When Selectmenu is true, it copies the chosen difficulty
 * to the selection panel and hides the panel. Then, by Pagebump and Difficultybump, it spawns one
 * stage prefab under the scene object named "Stage", resumes time if it was stopped, and sets
 * Variables._gamestart to 1. That flag is one of the conditions movegraun checks before it scrolls
 * the ground texture.
 */
using UnityEngine;

public class stage : MonoBehaviour {

	/// <summary>
	/// A direct child named Selectionstage that carries the Selectionstage component whose
	/// difficulty Start sets.
	/// </summary>
	Transform _Selectionstage;
	/// <summary>
	/// The scene object named "Stage", which becomes the parent of every spawned stage.
	/// </summary>
	Transform _Playthemap;

	public Gamesound _Gamesound;

	/// <summary>
	/// Prefabs picked by difficulty; Start uses these same three for pages 1, 2 and 3.
	/// </summary>
	public GameObject _stage1normal;
	public GameObject _stage1hard;
	public GameObject _stage1crazy;

	void Getchild()
	{
		foreach(Transform child in gameObject.transform)
		{	switch(child.name)
			{
			case "Selectionstage":
				this._Selectionstage = child.GetComponent<Transform>();
				break;
			}
		}
		if (_Selectionstage == null) 
		{
			Debug.Log("_Selectionstage == null");
		}
		_Playthemap = GameObject.Find("Stage").GetComponent<Transform>();
		if (_Playthemap == null)
		{
			Debug.Log("_Playthemap == null");
		}
	}

	void Awake () 
	{
		Getchild();
	}
	
	void Start ()
	{
		// When Selectmenu is false nothing is spawned, the selection panel stays visible and a new
		// visit starts at normal; a retry keeps the retried difficulty on the panel too.
		if(Variables.Selectmenu == true)
		{
			// The panel gets the difficulty being replayed before it is hidden, so it shows that
			// difficulty when it reappears.
			_Selectionstage.GetComponent<Selectionstage>()._Difficulty = Variables.Difficultybump;
			_Selectionstage.gameObject.SetActive(false);
			// Only pages 1 to 3 spawn anything; for any other value the panel stays hidden and
			// _gamestart is left unchanged.
			switch(Variables.Pagebump)
			{
			case 1:
				if(Variables.Difficultybump == Difficulty.normalset)
				{
					// Time is reset only when it is fully stopped, for example by the pause button
					// setting the scale to 0; any other scale is kept.
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					// Setting the parent keeps the world position, so the local position and scale
					// are reset afterwards to put the stage at Stage's origin at unit scale.
					GameObject _stage1 = Instantiate(_stage1normal, transform.position, Quaternion.identity) as GameObject;
					_stage1.transform.parent = _Playthemap.transform;
					_stage1.transform.localPosition = new Vector3(0,0,0);
					_stage1.transform.localScale = new Vector3(1,1,1);
					// Setting this to 1 lets movegraun scroll the ground while the player is
					// alive.
					Variables._gamestart = 1;
				}	
				// These are separate ifs rather than else-ifs, but Difficultybump holds one value,
				// so at most one of them spawns a stage.
				if(Variables.Difficultybump == Difficulty.hardset)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage1 = Instantiate(_stage1hard, transform.position, Quaternion.identity) as GameObject;
					_stage1.transform.parent = _Playthemap.transform;
					_stage1.transform.localPosition = new Vector3(0,0,0);
					_stage1.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;

				}
				if(Variables.Difficultybump == Difficulty.crazy)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage1 = Instantiate(_stage1crazy, transform.position, Quaternion.identity) as GameObject;
					_stage1.transform.parent = _Playthemap.transform;
					_stage1.transform.localPosition = new Vector3(0,0,0);
					_stage1.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;
				}
				break;
			// Takes the same three paths as page 1.
			case 2:
				if(Variables.Difficultybump == Difficulty.normalset)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage2 = Instantiate(_stage1normal, transform.position, Quaternion.identity) as GameObject;
					_stage2.transform.parent = _Playthemap.transform;
					_stage2.transform.localPosition = new Vector3(0,0,0);
					_stage2.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;
				}	
				if(Variables.Difficultybump == Difficulty.hardset)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage2 = Instantiate(_stage1hard, transform.position, Quaternion.identity) as GameObject;
					_stage2.transform.parent = _Playthemap.transform;
					_stage2.transform.localPosition = new Vector3(0,0,0);
					_stage2.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;

				}
				if(Variables.Difficultybump == Difficulty.crazy)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage2 = Instantiate(_stage1crazy, transform.position, Quaternion.identity) as GameObject;
					_stage2.transform.parent = _Playthemap.transform;
					_stage2.transform.localPosition = new Vector3(0,0,0);
					_stage2.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;
				}
				break;
			// Takes the same three paths as page 1.
			case 3:
				if(Variables.Difficultybump == Difficulty.normalset)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage3 = Instantiate(_stage1normal, transform.position, Quaternion.identity) as GameObject;
					_stage3.transform.parent = _Playthemap.transform;
					_stage3.transform.localPosition = new Vector3(0,0,0);
					_stage3.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;
				}	
				if(Variables.Difficultybump == Difficulty.hardset)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage3 = Instantiate(_stage1hard, transform.position, Quaternion.identity) as GameObject;
					_stage3.transform.parent = _Playthemap.transform;
					_stage3.transform.localPosition = new Vector3(0,0,0);
					_stage3.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;

				}
				if(Variables.Difficultybump == Difficulty.crazy)
				{
					if(Time.timeScale == 0)
					{Time.timeScale = 1;}
					GameObject _stage3 = Instantiate(_stage1crazy, transform.position, Quaternion.identity) as GameObject;
					_stage3.transform.parent = _Playthemap.transform;
					_stage3.transform.localPosition = new Vector3(0,0,0);
					_stage3.transform.localScale = new Vector3(1,1,1);
					Variables._gamestart = 1;
				}
				break;
			}
		}
		else
		{
			// A visit through the menu resets the remembered difficulty to normal, so the next run
			// starts there unless it is changed.
			Variables.Difficultybump = Difficulty.normalset;
		}
	}

	void Update () 
	{

	}
}
