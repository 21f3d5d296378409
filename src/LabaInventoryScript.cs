/*
 * In Awake, fills an 8 by 2 grid with copies of _item under this object. Start then finds the copy
 * named "00" and hides its ItemlockSprite, so only that slot shows as unlocked.
 */
using UnityEngine;

public class LabaInventoryScript : MonoBehaviour
{
	public GameObject _item;
	string _itemname;
	
	void CloseButton ()
	{
		Destroy (gameObject);
	}
	void Itemset ()
	{
		for (int i =0; i<8; i++) {
			for (int j =0; j<2; j++) {
				GameObject item = Instantiate (_item, transform.position, Quaternion.identity) as GameObject; 
				item.transform.parent = gameObject.transform;
				// Columns sit 73 apart and rows sit 60 apart; for example, i=3 and j=1 gives local
				// position (-37, -60).
				item.transform.localPosition = new Vector3 (-256 + i * 73, -j * 60);
				item.transform.localScale = new Vector3 (1, 1, 1);

				// The int plus the string joins them as text, so i=3 and j=1 gives "31" and not 4.
				_itemname = i + j.ToString ();
				item.name = _itemname;
			}
			
		}
	}

	private UISprite _sprite;
	private UIButton _gameObject;

	void Awake ()
	{
		Itemset ();

	}
	// Use this for initialization
	void Start ()
	{
		// Relies on Awake having already created "00"; if Find returns null, the GetComponent call
		// throws before the null check runs.
		_gameObject = GameObject.Find ("00").GetComponent<UIButton> ();
		if (_gameObject != null) {
			_sprite = _gameObject.transform.FindChild ("ItemlockSprite").GetComponent <UISprite> ();
			Debug.Log (_sprite);
			if (_sprite != null) {
				_sprite.gameObject.SetActive (false);
			}
		}
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
