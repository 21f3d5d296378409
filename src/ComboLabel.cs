using UnityEngine;

public class ComboLabel : MonoBehaviour
{
    private UILabel _sprite;

    void Start()
    {

        _sprite = gameObject.GetComponent<UILabel>();
        // Read once in Start; the label does not follow later changes to combocnt.
        _sprite.text = GM.INSTENS().combocnt.ToString();
    }
    // Update is called once per frame
    void Update()
    {

    }
}
