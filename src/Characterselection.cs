/*
 * Records which of three characters the player picked. The handlers pink, red and yellow each
 * store a number, play effect 0 through the assigned maineffsound, show the select window and then
 * save. Awake first finds that window among the direct children and publishes the instance for
 * INSTENS. Nothing in this class calls the handlers, so they run only when sent from elsewhere.
 */
using UnityEngine;

public class Characterselection : MonoBehaviour {

	public Transform _selectWindow;

	/// <summary>
	/// The last character picked: 1 for pink, 2 for red, 3 for yellow. It stays 0 until a handler
	/// runs.
	/// </summary>
	private int _charchack;

	public maineffsound _Maineffsound;

	/// <summary>
	/// Always saved as "00", the inventory's first item, along with the character.
	/// </summary>
	private string ItemNumber = "00";

	private static Characterselection S_instens;
	public static Characterselection INSTENS( )
	{
		return S_instens;
	}
	void Getchild( )
	{
		foreach( Transform childTransform in this.gameObject.transform )
		{
			switch( childTransform.name )
			{
			case "SelectWindow":
			{
				_selectWindow = childTransform.GetComponent<Transform>();
				break;
			}

			}
		}
		if( _selectWindow == null )
		{
			Debug.Log( "_selectWindow == null" );
		}
		if( _Maineffsound == null )
		{
			Debug.Log( "_Maineffsound == null" );
		}
	}
	void pink ()
	{
		_charchack = 1;
		_Maineffsound.maineff( 0 );
		_selectWindow.gameObject.SetActive(true);
		Save();
	}
	void red ()
	{
		_charchack = 2;
		_Maineffsound.maineff( 0 );
        _selectWindow.gameObject.SetActive(true);
        Save();
	}
	void yellow ()
	{
		_charchack = 3;
		_Maineffsound.maineff( 0 );
		_selectWindow.gameObject.SetActive(true);
		Save();
	}

	/// <summary>
	/// Writes the number under the key "char" and the item under "ItemNumber"; a later pick
	/// overwrites both keys.
	/// </summary>
	void Save()
	{
		PlayerPrefs.SetInt("char", _charchack);
		PlayerPrefs.SetString("ItemNumber",ItemNumber);
	}
	
	
	void Awake() {
		Getchild();
		S_instens = this;
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
