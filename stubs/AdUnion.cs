// Stand-in for the video-ad SDK: it shows no video; a video ends only when its caller (a test, the host)
// calls AdVedioCallBack.Instance.Complete().
using System;
using UnityEngine;

namespace Com.AdUnion.Videos { }
namespace Com.AdUnion.Videos.Sample { }
namespace Com.AdUnion.Videos.Sample.Json { }

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();
	public static int adFlag;

	public void ShowVideoAd(string id) { Debug.Log("Ad: ShowVideoAd " + id); }
	public void HiddenVideoIcon() {}
	public bool CheckInVideoIconArea() { return false; }
	public void ShowVideoRewardDlg() { Debug.Log("Ad: reward dialog " + adFlag); }
	public void ShowVideoRewardDlg(int count) { Debug.Log("Ad: reward dialog " + count); }
}

public class AdVedioCallBack
{
	public static readonly AdVedioCallBack Instance = new AdVedioCallBack();
	private Action callback;

	public void SetCallback(Action callback) { this.callback = callback; }
	public void DoDelay(string id) { Debug.Log("Ad: DoDelay " + id); }

	/// <summary>
	/// The video that was shown has been watched to its end.
	/// </summary>
	public void Complete()
	{
		var done = callback;
		callback = null;
		if (done != null) done();
	}
}
