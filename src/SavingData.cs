using UnityEngine;

public class SavingData : MonoBehaviour 
{

	private static SavingData S_instens;//static 변수
	public static SavingData INSTENS()//SavingData 인스턴스를 받아옴
	{
		return S_instens;
	}
	void Awake()//값을 불러옴
	{
		S_instens = this;//스태틱 변수에 자신을 할당
	}
	
	/// <summary>
	/// Writes the retry and total counters to PlayerPrefs; callers decide when this happens, so
	/// values since the last call are lost on exit.
	/// </summary>
	public void savedata()//Variables의 값을 받아와서 저장
	{
		Debug.Log ("저장");
		PlayerPrefs.SetInt("retystartNo",Variables.retystartNo);
		PlayerPrefs.SetInt("retystartHa",Variables.retystartHa);
		PlayerPrefs.SetInt("retystartCr",Variables.retystartCr);
		
		PlayerPrefs.SetInt("totaljump",Variables.totaljump);
		
		PlayerPrefs.SetInt("totalcombo",Variables.totalcombo);
		
		
	}
	void Start () //초기화
	{
	}

	void Update () //지속 적으로 변하는 함수
	{
	}
}
