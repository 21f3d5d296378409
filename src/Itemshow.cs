/*
 * Shows up to three combo fruit icons during play. Awake caches the three child sprites and
 * registers this object as the static instance, and Start hides them all. ShowCombo is then called
 * from elsewhere; it reads the combo count and the p, c and h values from Characterconflict. For
 * the slot that matches the combo count, it shows the sprite and picks its fruit image.
 */
using UnityEngine;

public class Itemshow : MonoBehaviour
{
	private UISprite _Item1Sprite;
	private UISprite _Item2Sprite;
	private UISprite _Item3Sprite;
	/// <summary>
	/// Set in Awake, so INSTENS returns null before then; if several copies wake, the last one
	/// wins.
	/// </summary>
	private static Itemshow S_instens;
 
	public static Itemshow INSTENS ()
	{
		return S_instens;
	}
 
	/// <summary>
	/// A missing child is only logged, so Start and ShowCombo will fail on its null sprite later.
	/// </summary>
	void Getchild ()
	{
		foreach (Transform child in gameObject.transform) {
			switch (child.name) {
			case "Item1Sprite":
				_Item1Sprite = child.GetComponent<UISprite> ();
				break;
			case "Item2Sprite":
				_Item2Sprite = child.GetComponent<UISprite> ();
				break;
			case "Item3Sprite":
				_Item3Sprite = child.GetComponent<UISprite> ();
				break;
			}
		}
		if (_Item1Sprite == null) {
			Debug.Log ("_Item1Sprite == null");
		}
		if (_Item2Sprite == null) {
			Debug.Log ("_Item2Sprite == null");
		}
		if (_Item3Sprite == null) {
			Debug.Log ("_Item3Sprite == null");
		}
	}

	public void ShowCombo ()
	{
		// A combo of 0 hides all three icons, while 1 to 3 show only their own slot and leave the
		// other slots as they were. Any other value changes nothing.
		switch (Characterconflict.INSTENS()._combo) {
		case 0:
			_Item1Sprite.gameObject.SetActive (false);
			_Item2Sprite.gameObject.SetActive (false);
			_Item3Sprite.gameObject.SetActive (false);
			break;
		case 1:
			_Item1Sprite.gameObject.SetActive (true);
			// All three checks run, so if several of p, c and h equal the slot number, the last
			// one checked sets the sprite. If none matches, the slot keeps its previous sprite
			// name.
			if(Characterconflict.INSTENS().p ==1)
			{
			_Item1Sprite.spriteName = "fs_play_combo_grape_v01";
			}
			if(Characterconflict.INSTENS().c==1)
			{
				_Item1Sprite.spriteName = "fs_play_combo_orange_v01";
			}
			if(Characterconflict.INSTENS().h==1)
			{
				_Item1Sprite.spriteName = "fs_play_combo_strawberry_v01";
			}
			break;
		case 2:
			_Item2Sprite.gameObject.SetActive (true);
			if(Characterconflict.INSTENS().p ==2)
			{
				_Item2Sprite.spriteName = "fs_play_combo_grape_v01";
			}
			if(Characterconflict.INSTENS().h==2)
			{
				_Item2Sprite.spriteName = "fs_play_combo_strawberry_v01";
			}
			if(Characterconflict.INSTENS().c==2)
			{
				_Item2Sprite.spriteName = "fs_play_combo_orange_v01";
			}
			break;
		case 3:
			_Item3Sprite.gameObject.SetActive (true);
			if(Characterconflict.INSTENS().p ==3)
			{
				_Item3Sprite.spriteName = "fs_play_combo_grape_v01";
			}
			if(Characterconflict.INSTENS().h==3)
			{
				_Item3Sprite.spriteName = "fs_play_combo_strawberry_v01";
			}
			if(Characterconflict.INSTENS().c==3)
			{
				_Item3Sprite.spriteName = "fs_play_combo_orange_v01";
			}
			break;
		}
	}


	void Awake ()
	{
		// Must come before Start, which uses the cached sprites.
		Getchild ();
		S_instens = this;
	}

	// Use this for initialization
	void Start ()
	{

		_Item1Sprite.gameObject.SetActive (false);
		_Item2Sprite.gameObject.SetActive (false);
		_Item3Sprite.gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
