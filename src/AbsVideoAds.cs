/*
 * Base for singleton video-ad managers, where the type parameter is the subclass itself so each
 * subclass gets its own instance. Showing a video and checking availability both call methods on
 * the current Android activity, reached through UnityPlayer. Per-key counts live in PlayerPrefs,
 * and subclasses supply the limits, reset and reward.
 */
using System;
using UnityEngine;
using Com.AdUnion.Videos;
using Com.AdUnion.Videos.Sample.Json;
using Com.AdUnion.Videos.Sample;

//视频广告
public abstract class AbsVideoAds<T>:Jalrinor.Cs.Singleton<T> where T:AbsVideoAds<T>
{
	public string currentId;//当前视频ID
	
	public bool isVideoReady;//视频是否ready

	public abstract int GetMaxCount(string key);

	public abstract void Reset();

	public abstract void Reward(string key);

	public virtual void VideoReady()
	{
		isVideoReady = true;
	}
	
	public virtual void VideoUnready()
	{
		isVideoReady = false;
	}
	
	public virtual void ShowVideo(string id)
	{
		try
		{
			// currentId is stored before the Java call, so it stays set even if that call throws.
			currentId = id;
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			jo.Call("ShowVideo");
		}catch(Exception e)
		{
			Dev.Log.D(e);
		}
	}
	
	public virtual bool CanShowVideo()
	{
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
			return jo.Call<bool>("CanShowVideo");
		}catch(Exception e)
		{
			// If the Java call throws, the error is logged and the check reports false.
			Dev.Log.D(e);
		}
		
		return false;
	}

	public virtual int GetCurrentCount(string key)
	{
		// A key that was never set reads as 0.
		return PlayerPrefs.GetInt(key);
	}
	
	public virtual void SetCurrentCount(string key,int count)
	{
		PlayerPrefs.SetInt(key, count);
	}
}
