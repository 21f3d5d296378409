/*
 * In Start, adds _qust copies of the _Qust prefab under this UIGrid and names them "0" up to _qust
 * minus one.
 */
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
		for (int i =0; i<_qust; i++) {
			GameObject entry = Instantiate (_Qust, transform.position, Quaternion.identity) as GameObject; 
			entry.transform.parent = gameObject.transform;
			entry.transform.localPosition = new Vector3 (0, 0, 0);
			entry.transform.localScale = new Vector3 (1, 1, 1);
			entry.name = i.ToString ();

			// The grid relays out after each copy is added; a _qust of zero or less adds nothing.
			_grid.Reposition ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
