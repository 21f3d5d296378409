using UnityEngine;

public class GroundMove : MonoBehaviour //cs 이름
{
	
	void Start () //초기화
	{
	}

	void Update () 
	{
	}
	
	void FixedUpdate () //일정하게 변하는 함수
	{
		if(Variables._gamestart == 1)//지정한 값을 받아옴
		{
				// Each tile moves left by _speed per second; _speed is 0 until CharacterMove
				// finishes the intro slide.
				gameObject.transform.localPosition += new Vector3
				(GM.INSTENS()._speed*-1 * Time.deltaTime ,0);//지정한 값에 Time.deltaTime을 곱하여 속도를 조절
		}
	}
}
