// Stand-in for the NGUI library: a sprite keeps its sprite name and alpha, a label its text, and
// nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public float alpha = 1f;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class NGUITools
{
	public static BoxCollider AddWidgetCollider ( GameObject go )
	{
		return go.AddComponent< BoxCollider >();
	}
}
