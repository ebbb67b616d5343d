// Stand-in for the NGUI plug-in: the widgets' state the scripts set, and the button message a click sends.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIPanel : MonoBehaviour {}

public class UIAnchor : MonoBehaviour
{
	public Camera uiCamera;
	public GameObject container;
}

public class UIStretch : MonoBehaviour
{
	public Vector2 relativeSize = new Vector2(1f, 1f);
}

/// <summary>
/// On a click (OnClick), sends functionName with the clicked object to target.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled) (target ?? gameObject).SendMessage(functionName, gameObject);
	}
}
