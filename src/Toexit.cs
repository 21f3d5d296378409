/*
 * Stores itself for INSTENS. Each frame Escape goes down, it activates Scenemanager's Off screen,
 * which needs Scenemanager's Awake to have run.
 */
using UnityEngine;

public class Toexit : MonoBehaviour {
	 static Toexit S_instens;
    
    public static Toexit INSTENS()
    {
        return S_instens;
    }
	
	void Awake()
	{
		S_instens = this;
	}
	
	public bool chac;
	
	public ScreenCheck _ScreenCheck;
	
	void Start()
	{
		_ScreenCheck = ScreenCheck.main;
	}
	
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Scenemanager.INSTENS()._Off.gameObject.SetActive(true);
		}
	}
}
