using UnityEngine;

public class ItemButton : MonoBehaviour
{
	private UISprite _ItemlockSprite;
	

	/// <summary>
	/// Item names are column digit plus row digit, as built by LabaInventoryScript. Only "00" saves
	/// itself to "ItemNumber", the value GM spawns the character's board for.
	/// </summary>
	void Itembutton ()
	{
		switch (gameObject.name) {
		case "00":
			PlayerPrefs.SetString ("ItemNumber", gameObject.name);
			break;
		case "01":
			break;
		case "10":
			break;
		case "11":
			break;
		case "20":
			break;
		case "21":
			break;
		case "30":
			break;
		case "31":
			break;
		case "40":
			break;
		case "41":
			break;
		case "50":
			break;
		case "51":
			break;
		case "60":
			break;
		case "61":
			break;
		case "70":
			break;
		case "71":
			break;
		}
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
