using UnityEngine;

/// <summary>
/// Follows the player vertically only above 1.2 and eases back toward y = 0 below 1; between 1 and
/// 1.2 the camera holds still.
/// </summary>
public class Cameraplay : MonoBehaviour {

	
	public Transform targrt;//플레이어의 위치를 받아옴
	public float smoothTime;//부드러운 움직임을 출력하기위한 값
	public float smoothTime1;//부드러운 움직임을 출력하기위한 값
	private float yVelocity =0.0f;
	private float yVelocity1 =0.0f;
	void Start ()
	{
	}

	void Update ()
	{
				
		// Each SmoothDamp call keeps its own velocity, so the one not applied leaves the other's alone.
		float height = Mathf.SmoothDamp(transform.position.y, targrt.transform.position.y, ref yVelocity, smoothTime);//Y축의 값이 증가중일때함수 실행
		
		float height1 = Mathf.SmoothDamp(transform.position.y, 0, ref yVelocity1, smoothTime1);//Y축의 값이 감소중일때 0으로 갈수있게 함수 실행
		
		if(targrt.transform.position.y >= 1.2)
		{
			transform.position = new Vector3
				(transform.position.x,height,transform.position.z);//캐릭터의 y축위치가 1.2 이상이면 Y축의 값이 증가중일때함수 실행
		}
		
		
		 if(targrt.transform.position.y <= 1)
		{
			if(transform.position.y != 0)
			{
			transform.position = new Vector3
				(transform.position.x,height1,transform.position.z);//캐릭터의 y축위치가 1 이하이면 Y축의 값이 감소중일때함수 실행
			}
		}	
	}
}
