using UnityEngine;

public class graund : MonoBehaviour
{

    // Use this for initialization
    void Start ()
    {	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if( GM.INSTENS( ).CheckDie == false && Variables._gamestart == 1 )
		{
			// Offset grows by the speed each second of the run, so a speed of 0.5 for 10 seconds
			// shifts the texture by 5 units.
			renderer.material.mainTextureOffset += new Vector2(Time.deltaTime * GM.INSTENS()._bgspeed,0);
		}
		else
		{
			// Resets to zero while dead or before a start, so scrolling jumps back to the origin
			// instead of pausing where it was.
			renderer.material.mainTextureOffset = new Vector2(0,0);
		}
	}
}
