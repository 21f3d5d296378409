using UnityEngine;



/// <summary>
/// Scrolls the ground texture horizontally while alive and started.
/// </summary>
public class movegraun : MonoBehaviour 
{
	


	void Start () 
	{

	}

	void Update ()
	{
		if(GM.INSTENS().CheckDie == false && Variables._gamestart == 1)
		{
			// Offset grows by the speed each second of the run, from where it stands.
			renderer.material.mainTextureOffset += new Vector2(Time.deltaTime*GM.INSTENS()._BGgraundspeed, 0.0f);
		}
		else
		{
			// Resets to the origin after death or before the stage is spawned.
			renderer.material.mainTextureOffset = new Vector2(0.0f, 0.0f);
		}
	
	}
}
