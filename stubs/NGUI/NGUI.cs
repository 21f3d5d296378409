// Stand-in for NGUI's widgets, with the members the scripts use: they hold what they show and the
// host prints it; nothing is drawn. Not NGUI.
using UnityEngine;

public class UILabel : Behaviour
{
	public string text = "";
}

public class UISprite : Behaviour
{
	public string spriteName = "";
	public float fillAmount = 1f;
}

public class UIButton : Behaviour
{
	public string normalSprite = "";
}

public class UIGrid : Behaviour
{
	const float cellHeight = 200f;

	// Lays the children out one under another.
	public void Reposition()
	{
		int row = 0;
		foreach (Transform child in transform)
		{
			child.localPosition = new Vector3(0f, -cellHeight * row++, 0f);
		}
	}
}
