// Stand-in for the component that receives the native side's messages. Receive is the entry through which the
// platform, or the host standing in for it, delivers one. A purchase success comes only from Billing.
using System;
using UnityEngine;

public class UnityHandler : MonoBehaviour
{
	public enum Message { OnResume, OnPause, FullScreenClosed, OnQuitGame }

	public delegate void OnHandle(Message message);
	public delegate void OnPurchaseSuccess(int id);
	public delegate void OnVideoEvent(string id);

	public event OnHandle onHandle;
	public event OnPurchaseSuccess onPurchaseSuccess;
	public event OnVideoEvent onVideoCompleted, onVideoStarted, onVideoShow, onVideoHide, onVideoFetchCompleted, onVideoFetchFailed;

	public void Clear()
	{
		onHandle = null;
		onPurchaseSuccess = null;
		onVideoCompleted = onVideoStarted = onVideoShow = onVideoHide = onVideoFetchCompleted = onVideoFetchFailed = null;
	}

	/// <summary>
	/// A message from the platform: a Message name ("OnPause"), or a video event with its id ("VideoCompleted:14").
	/// </summary>
	public void Receive(string message)
	{
		var parts = message.Split(new[] { ':' }, 2);
		var id = parts.Length > 1 ? parts[1] : "";
		switch (parts[0]) {
		case "VideoCompleted": Raise(onVideoCompleted, id); break;
		case "VideoStarted": Raise(onVideoStarted, id); break;
		case "VideoShow": Raise(onVideoShow, id); break;
		case "VideoHide": Raise(onVideoHide, id); break;
		case "VideoFetchCompleted": Raise(onVideoFetchCompleted, id); break;
		case "VideoFetchFailed": Raise(onVideoFetchFailed, id); break;
		default:
			var handle = onHandle;
			if (handle != null) handle((Message)Enum.Parse(typeof(Message), parts[0]));
			break;
		}
	}

	internal void PurchaseSucceeded(int id)
	{
		var success = onPurchaseSuccess;
		if (success != null) success(id);
	}

	private static void Raise(OnVideoEvent e, string id) { if (e != null) e(id); }
}
