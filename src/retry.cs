/*
 * Handles the retry prompt. noButton hides it. yesButton reloads the current scene, sets
 * Selectmenu, raises the retry counters for the chosen difficulty and saves through SavingData.
 */
using UnityEngine;

public class retry : MonoBehaviour {
	effsound _Effsound;
	void Awake()
	{
		_Effsound = GameObject.Find("soundeff").GetComponent<effsound>();
		if(_Effsound == null)
        {
            Debug.Log("_Effsound == null");
        }
	}
	
	void Start () {
		
	}
	
	void noButton()
	{
		Debug.Log("몰라....");
		gameObject.SetActive(false);
	}
	
	void yesButton()
	{
		// The lines after this call still run in this method, so the counters and the save are
		// updated.
		Application.LoadLevel(Application.loadedLevel);
		
		Variables.Selectmenu= true;
		
		if(Selectionstage.INSTENS()._Difficulty == Difficulty.normalset)
		{
			// The stored count is reloaded before adding one, so a stored 3 becomes 4. The restart
			// count only grows in memory.
			Variables.retystartNo = PlayerPrefs.GetInt("retystartNo");
			Variables.retystartNo += 1;
			Variables.norestartcnt += 1;
		}
		
		if(Selectionstage.INSTENS()._Difficulty == Difficulty.hardset)
		{
			Variables.retystartHa = PlayerPrefs.GetInt("retystartHa");
			Variables.retystartHa += 1;
			Variables.harestartcnt += 1;
		}
		
		if(Selectionstage.INSTENS()._Difficulty== Difficulty.crazy)
		{
			Variables.retystartCr = PlayerPrefs.GetInt("retystartCr");
			Variables.retystartCr += 1;
			Variables.crrestartcnt += 1;
		}
		SavingData.INSTENS().savedata();
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
