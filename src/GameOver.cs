/*
 * Offers the two choices after a run ends. Awake finds the children named retry and Gomain, then
 * the effsound on the scene object soundeff. Restart and GomenuButton only make the matching child
 * active, and that child's own scripts handle what follows.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	private Transform _retry;
	private Transform _Gomain;
	private effsound _Effsound;
	void Getchild( )
	{
		foreach( Transform childTransform in this.gameObject.transform )
		{
			switch( childTransform.name )
		 	{
		 	case "retry":
		 	{
				_retry = childTransform.GetComponent<Transform>();
		 		break;
		 	}
		 	case "Gomain":
		 	{
				_Gomain = childTransform.GetComponent<Transform>();
		 		break;
		 	}

		 	}
			}
			if( _retry == null )
			{
				Debug.Log( "_retry == null" );
			}
			if( _Gomain == null )
			{
				Debug.Log( "_Gomain == null" );
			}

	}
	void Restart()
	{
		_retry.gameObject.SetActive(true);
	}
	void GomenuButton()
	{
		_Gomain.gameObject.SetActive(true);
	}
	// Use this for initialization
	void Awake () 
	{
		Getchild();
		_Effsound = GameObject.Find("soundeff").GetComponent<effsound>();
		if( _Effsound == null )
		{
			Debug.Log( "_Effsound == null" );
		}
	}
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
