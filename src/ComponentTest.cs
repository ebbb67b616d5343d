/*
 * When get is set, fetches the transform and UIPanel a hundred times in Awake, keeping the last
 * result.
 */
using UnityEngine;

public class ComponentTest : MonoBehaviour
{

	public Transform mTransform;
	public Animation mAnimation;
	public UIPanel mUIPanel;
	public bool get = true;

	void Awake ()
	{
		if (get) {
			for (int i = 0; i < 100; i++) {
				mTransform = transform;
				mUIPanel = GetComponent<UIPanel> ();
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
