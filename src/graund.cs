using UnityEngine;

public class graund : MonoBehaviour
{

    public graund()
    {
    }

    // Use this for initialization
    void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if( GM.INSTENS( ).CheckDie == false && Variables._gamestart == 1 )
		{
			// Offset grows with total time since launch multiplied by the speed, so a speed of 0.5
			// at 10 seconds shifts the texture by 5 units.
			renderer.material.mainTextureOffset = new Vector2(Time.time * GM.INSTENS()._bgspeed,0);
		}
		else
		{
			// Resets to zero while dead or before a start, so scrolling jumps back to the origin
			// instead of pausing where it was.
			renderer.material.mainTextureOffset = new Vector2(0,0);
		}
	}
}
