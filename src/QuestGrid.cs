using UnityEngine;

public class QuestGrid : MonoBehaviour
{
	public GameObject _Qust;
	public int _qust;
	private UIGrid _grid;
	// Use this for initialization
	void Start ()
	{
		_grid = gameObject.GetComponent<UIGrid> ();
		// Creates _qust entries named "0", "1" and so on, which QuestLabel then shows as text.
		// Zero creates none.
		for (int i =0; i<_qust; i++) {
			// This local hides the component's gameObject property, so the parent is set through
			// this.gameObject.
			GameObject gameObject = Instantiate (_Qust, transform.position, Quaternion.identity) as GameObject; 
			gameObject.transform.parent = this.gameObject.transform;
			gameObject.transform.localPosition = new Vector3 (0, 0, 0);
			gameObject.transform.localScale = new Vector3 (1, 1, 1);
			gameObject.name = i.ToString ();

			_grid.Reposition ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
