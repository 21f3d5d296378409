using UnityEngine;

public class Item : MonoBehaviour //cs 이름
{
	
	public GameObject _cheese;//프리팹 외형 캐스팅
	public GameObject _ham;//프리팹 외형 캐스팅
	public GameObject _pizza;//프리팹 외형 캐스팅

	void Start () //초기화
	{
		
		// Random.Range with ints excludes the max, so rand is 0, 1 or 2, matching the three cases.
		int rand = Random.Range(0,3); //0~2 까지 숫자중 1개를 랜덤으로 뽑는다.
		switch(rand)
		{
		case 0 : // 치즈 블럭이 생성됨
			
			GameObject _Item = Instantiate(_cheese, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
			_Item.transform.parent = this.gameObject.transform;//게임 오브젝트를 넣는다
			_Item.transform.localPosition = new Vector3(0f,0f,0f);//좌표값을 넣어준다.
			// Scaled to 0.3 of the prefab under this block, unlike characters and boards, which
			// use unit scale.
			_Item.transform.localScale =new Vector3(0.3f,0.3f,0.3f);//캐릭터 크기를 넣어준다
			break;
		case 1 : //햄버거 블럭이 생성됨
			
			GameObject _Item1 = Instantiate(_ham, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
			_Item1.transform.parent = this.gameObject.transform;//게임 오브젝트를 넣는다
			_Item1.transform.localPosition = new Vector3(0f,0f,0f);//좌표값을 넣어준다.
			_Item1.transform.localScale =new Vector3(0.3f,0.3f,0.3f);//캐릭터 크기를 넣어준다
			break;
		case 2 :
			GameObject _Item2 = Instantiate(_pizza, transform.position, Quaternion.identity)as GameObject;//프리팹의 외형 캐스팅
			_Item2.transform.parent = this.gameObject.transform;//게임 오브젝트를 넣는다
			_Item2.transform.localPosition = new Vector3(0f,0f,0f);//좌표값을 넣어준다.
			_Item2.transform.localScale =new Vector3(0.3f,0.3f,0.3f);//캐릭터 크기를 넣어준다
			break;
		}
	}

	void Update () //지속적으로 변하는 값
	{
		
	}

}
