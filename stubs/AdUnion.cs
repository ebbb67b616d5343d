// Stand-in for the video-ad SDK: it shows no video and no icon; its icon is touched only when its caller
// (a test, the host) says so, and a video ends only when its caller calls AdVedioCallBack.Instance.Complete().
using System;
using UnityEngine;

namespace Com.AdUnion.Videos { }
namespace Com.AdUnion.Videos.Sample { }
namespace Com.AdUnion.Videos.Sample.Json { }

public class Adunion4Unity
{
	public static readonly Adunion4Unity Instance = new Adunion4Unity();
	public static int adFlag;
	private bool touched;

	public void ShowVideoAd(string id) { Debug.Log("Ad: ShowVideoAd " + id); }

	/// <summary>
	/// The player touches the video icon; the caller (a test, the host) stands in for the touch.
	/// </summary>
	public void TouchVideoIcon() { touched = true; }
	public void HiddenVideoIcon() { touched = false; }

	/// <summary>
	/// Whether the icon was touched since the last answer, and not hidden since.
	/// </summary>
	public bool CheckInVideoIconArea()
	{
		bool answer = touched;
		touched = false;
		return answer;
	}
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
