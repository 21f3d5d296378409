/*
 * On start, clones one of three prefabs, chosen at random, as a child of this object at its local
 * origin with unit scale. Each instance creates exactly one clone, and this class does not replace
 * it afterward.
 */
using UnityEngine;

public class combo : MonoBehaviour
{

    public GameObject _Game1;
    public GameObject _Game2;
    public GameObject _Game3;

    // Use this for initialization
    void Start ()
    {
        // With int arguments, Random.Range excludes the upper bound, so the result is 0, 1 or 2
        // with equal chance, one for each case.
        int random = Random.Range(0, 3);
        switch (random)
        {
            case 0:
                GameObject _game1 = Instantiate(_Game1, transform.position, Quaternion.identity) as GameObject;
                _game1.transform.parent = gameObject.transform;
				_game1.transform.localPosition = new Vector3(0f,0f,0f);
				_game1.transform.localScale = new Vector3(1f,1f,1f);
				break;
            case 1:
                GameObject _game2 = Instantiate(_Game2, transform.position, Quaternion.identity) as GameObject;
				_game2.transform.parent = gameObject.transform;
				_game2.transform.localPosition = new Vector3(0f,0f,0f);
				_game2.transform.localScale = new Vector3(1f,1f,1f);
				break;
            case 2:
                GameObject _game3 = Instantiate(_Game3, transform.position, Quaternion.identity) as GameObject;
				_game3.transform.parent = gameObject.transform;
				_game3.transform.localPosition = new Vector3(0f,0f,0f);
				_game3.transform.localScale = new Vector3(1f,1f,1f);
				break;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
