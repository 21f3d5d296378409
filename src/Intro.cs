/*
 * Start runs one coroutine. On its first pass the coroutine waits 0.2 seconds and hides the black
 * cover sprite, then waits waittime seconds and loads the "Intro" scene. Awake stores the instance
 * for the static INSTENS accessor.
 */
using UnityEngine;
using System.Collections;

public class Intro : MonoBehaviour {
	static Intro S_instens;
	
	public static Intro INSTENS()
	{
		return S_instens;
	}
	
	public IntroBG _IntroBg;
	
	public UISprite BlackBG;
	public UISprite[] Logo;
	
	private int nIndex = -1;	
	public float waittime = 2.0f;
	
	void Awake()
	{
		S_instens = this;
	}
	
	void Start () 
	{
		StartCoroutine("Logochange",0);
	}
	
	IEnumerator Logochange(float fTime)
	{
		while(true)
		{
			nIndex++;
			switch(nIndex)
			{
				case 0:
					yield return new WaitForSeconds(0.2f);
					BlackBG.enabled = false;
					break;
					
				case 1:
					Logo[0].transform.localPosition = new Vector3(1152,0,0);					
					break;
				
			}
			
			yield return new WaitForSeconds(waittime);
			// The load comes at the end of the first pass, so with the default waittime of 2 the
			// scene changes about 2.2 seconds after Start.
			Application.LoadLevel("Intro");
		}
	}
}
