using UnityEngine;

public class jumping : MonoBehaviour
{
	private Animator _animator;


	/// <summary>
	/// Fires the "jumping" animation trigger only when a collider tagged "Player" touches this
	/// object.
	/// </summary>
	void OnCollisionEnter2D (Collision2D coll)
	{
		if (coll.transform.tag == "Player") {
			_animator.SetTrigger ("jumping");
		} 
	}
	// Use this for initialization
	void Start ()
	{
		_animator = gameObject.GetComponent<Animator> ();
		if (_animator == null) {
			Debug.Log ("_animator == null");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
