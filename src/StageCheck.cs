/*
 * Builds a run section by section as this object passes trigger markers, then plays out the
 * ending. Leaving a collider tagged StageCheck_1 to StageCheck_5 clones the next section prefab,
 * _2 through _6 in order, under the scene object Stage found in Start. Entering the Endingssin
 * trigger stops GM's speeds and sets _ending. After that, Update moves the object itself until GM
 * reports _end.
 */
using UnityEngine;

public class StageCheck : MonoBehaviour {
	
	public GameObject _Hard_1Stage_2;
	public GameObject _Hard_1Stage_3;
	public GameObject _Hard_1Stage_4;
	public GameObject _Hard_1Stage_5;
	public GameObject _Hard_1Stage_6;
	bool _ending;
	private Transform _Stage;

	/// <summary>
	/// Each clone is placed at Stage's local origin with unit scale, so any offset a section needs
	/// comes from the prefab itself. A tag matching no case does nothing.
	/// </summary>
	void OnTriggerExit2D(Collider2D other)
	{
		switch(other.transform.tag)
		{
		case "StageCheck_1":
		{
			GameObject section = Instantiate (_Hard_1Stage_2,transform.position, Quaternion.identity) as GameObject;
			section.transform.parent = _Stage.transform;
			section.transform.localPosition = new Vector3(0f,0f,0f);
			section.transform.localScale = new Vector3(1f,1f,1f);
			break;
		}
		case "StageCheck_2":
		{
			GameObject section = Instantiate (_Hard_1Stage_3,transform.position, Quaternion.identity) as GameObject;
			section.transform.parent = _Stage.transform;
			section.transform.localPosition = new Vector3(0f,0f,0f);
			section.transform.localScale = new Vector3(1f,1f,1f);
			break;
		}
		case "StageCheck_3":
		{
			GameObject section = Instantiate (_Hard_1Stage_4,transform.position, Quaternion.identity) as GameObject;
			section.transform.parent = _Stage.transform;
			section.transform.localPosition = new Vector3(0f,0f,0f);
			section.transform.localScale = new Vector3(1f,1f,1f);
			break;
		}
		case "StageCheck_4":
		{
			GameObject section = Instantiate (_Hard_1Stage_5,transform.position, Quaternion.identity) as GameObject;
			section.transform.parent = _Stage.transform;
			section.transform.localPosition = new Vector3(0f,0f,0f);
			section.transform.localScale = new Vector3(1f,1f,1f);
			break;
		}
		case "StageCheck_5":
		{
			GameObject section = Instantiate (_Hard_1Stage_6,transform.position, Quaternion.identity) as GameObject;
			section.transform.parent = _Stage.transform;
			section.transform.localPosition = new Vector3(0f,0f,0f);
			section.transform.localScale = new Vector3(1f,1f,1f);
			break;
		}
		}

	}
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.transform.tag == "Endingssin")
		{
			// Both background and player speed go to zero; _ending then lets Update carry the
			// player forward on its own.
			GM.INSTENS()._bgspeed = 0;
			GM.INSTENS()._speed = 0;
			_ending = true;
		}
	}

	// Use this for initialization
	void Start () 
	{
		_Stage = GameObject.Find( "Stage" ).GetComponent<Transform>();
		if( _Stage == null )
		{
			Debug.Log ("_Stage == null");
		}

	}
	// Update is called once per frame
	void Update () 
	{
		// Each second the object moves 7 units right and its vertical velocity drops by 9. At 60
		// frames per second that is about 0.117 units and 0.15 of velocity per frame.
		if(_ending && GM.INSTENS()._end == false)
		{
			gameObject.transform.position += new Vector3(7f * Time.deltaTime,0,0);
			rigidbody2D.velocity -= new Vector2(0,9f * Time.deltaTime);
		}
	}

}
