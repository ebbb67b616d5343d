/*
 * On high-level systems only, Awake instantiates two flame prefabs, each under its own parent
 * transform. Each flame is placed at local z -10 with unit scale, its UIAnchor is pointed at the
 * UI camera and its parent, and it is registered with the object pool.
 */
using UnityEngine;

public class FlameLoader : MonoBehaviour {

	public Transform flame01Parent;
	
	public Transform flame02Parent;
	
	public Camera uiCamera;

	private void Awake() {
		if (SysInfoManager.SysLevelHigh) {
			GameObject flame01 = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/Scene/flame01");
			flame01.name = "flame01";
			flame01.transform.parent = flame01Parent;
			flame01.transform.localPosition = new Vector3(0, 0, -10);
			flame01.transform.localScale = Vector3.one;
			// Each flame prefab must carry a UIAnchor, or the next line fails.
			UIAnchor flame01UIAnchor = flame01.GetComponent<UIAnchor>();
			flame01UIAnchor.uiCamera = uiCamera;
			flame01UIAnchor.container = flame01Parent.gameObject;
			GameObjectPool.GetInstance().Add(flame01);
			
			GameObject flame02 = Jalrinor.Res.ResManager.Instantiate<GameObject>("Prefabs/Scene/flame02");
			flame02.name = "flame02";
			flame02.transform.parent = flame02Parent;
			flame02.transform.localPosition = new Vector3(0, 0, -10);
			flame02.transform.localScale = Vector3.one;
			UIAnchor flame02UIAnchor = flame02.GetComponent<UIAnchor>();
			flame02UIAnchor.uiCamera = uiCamera;
			flame02UIAnchor.container = flame02Parent.gameObject;
			GameObjectPool.GetInstance().Add(flame02);
		}
	}
}
