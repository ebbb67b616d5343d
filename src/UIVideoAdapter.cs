using UnityEngine;
using Jalrinor.Events;

/// <summary>
/// A video-ad button: it is shown only while its key still has rewards left and a video can be shown.
/// It follows every change BoxingVideoAds posts.
/// </summary>
public class UIVideoAdapter : MonoBehaviour
{
	public string key;

	void Awake ()
	{
		EventManager.GetInstance ().Register<BoxingVideoAds> (OnVideoAds);
	}

	void OnDestroy ()
	{
		EventManager.GetInstance ().Unregister<BoxingVideoAds> (OnVideoAds);
	}

	public void OnVideoAds (BoxingVideoAds videoAds)
	{
		gameObject.SetActiveRecursively (videoAds.IsKeyAvailable (key) && videoAds.CanShowVideo ());
	}
}
