/*
 * Routes callbacks from the UnityHandler component on the same GameObject into game actions. Start
 * subscribes one method here to each handler event, and OnDestroy removes the same set. Video
 * callbacks go to the BoxingVideoAds singleton, where they grant a reward or mark the video ready
 * or unready. Lifecycle messages refresh energy, pause gameplay, close the quit dialog or close
 * the database connection. Purchase ids are mapped to rows of the coin or bucks tables.
 */
using System;
using UnityEngine;
using Jalrinor.Cs;

public class BoxingUnityHandler : SingletonScript<BoxingUnityHandler> {

	private void Start() {
		UnityHandler h = this.gameObject.GetComponent<UnityHandler>();
		// Clear is called before the handlers are added, so it cannot undo the subscriptions made
		// below.
		h.Clear();
		h.onHandle += new UnityHandler.OnHandle(Handle);
		h.onPurchaseSuccess += new UnityHandler.OnPurchaseSuccess(PurchaseSuccess);
		h.onVideoCompleted += new UnityHandler.OnVideoEvent(VideoCompleted);
		h.onVideoStarted += new UnityHandler.OnVideoEvent(VideoStarted);
		h.onVideoShow += new UnityHandler.OnVideoEvent(VideoShow);
		h.onVideoHide += new UnityHandler.OnVideoEvent(VideoHide);
		h.onVideoFetchCompleted += new UnityHandler.OnVideoEvent(VideoFetchCompleted);
		h.onVideoFetchFailed += new UnityHandler.OnVideoEvent(VideoFetchFailed);
	}

	private void OnDestroy() {
		UnityHandler h = this.gameObject.GetComponent<UnityHandler>();
		// Removing a newly built delegate still works, because C# delegates compare equal when
		// their target and method match the ones added in Start.
		h.onHandle -= new UnityHandler.OnHandle(Handle);
		h.onPurchaseSuccess -= new UnityHandler.OnPurchaseSuccess(PurchaseSuccess);
		h.onVideoCompleted -= new UnityHandler.OnVideoEvent(VideoCompleted);
		h.onVideoStarted -= new UnityHandler.OnVideoEvent(VideoStarted);
		h.onVideoShow -= new UnityHandler.OnVideoEvent(VideoShow);
		h.onVideoHide -= new UnityHandler.OnVideoEvent(VideoHide);
		h.onVideoFetchCompleted -= new UnityHandler.OnVideoEvent(VideoFetchCompleted);
		h.onVideoFetchFailed -= new UnityHandler.OnVideoEvent(VideoFetchFailed);
	}

	/// <summary>
	/// The id is ignored; Reward() uses the ads object's own currentId instead.
	/// </summary>
	public void VideoCompleted(String id) {
		BoxingVideoAds.GetInstance().Reward();
	}

	public void VideoStarted(String id) {

	}

	public void VideoShow(String id) {
		Debug.Log("+++ VideoShow()");
	}

	public void VideoHide(String id) {

	}

	public void VideoFetchCompleted(String id) {
		BoxingVideoAds.GetInstance().VideoReady();
	}

	public void VideoFetchFailed(String id) {
		BoxingVideoAds.GetInstance().VideoUnready();
	}

	/// <summary>
	/// Messages not listed in the switch are ignored.
	/// </summary>
	public void Handle(UnityHandler.Message message) {
		switch (message) {
			case UnityHandler.Message.OnResume:
				Resume();
				break;

			case UnityHandler.Message.OnPause:
				Pause();
				break;

			case UnityHandler.Message.FullScreenClosed:
				FullScreenClosed();
				break;

			case UnityHandler.Message.OnQuitGame:
				OnApplicationQuit();
				break;
		}
	}

	/// <summary>
	/// Ids up to 5 index the Coins table directly, and larger ids index the Bucks table with an
	/// offset of 6, so id 7 reads Bucks row 1.
	/// </summary>
	public void PurchaseSuccess(int id) {
		try {
			if (id <= 5) {
				Jalrinor.Excel.Json.Coins coins = BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.Coins>()[id];
				BoxingSqlite.GetInstance().IncreaseCoins(coins.Count);
				SoundManager.GetInstance().PlayEffect("fx_coins");
				Jalrinor.Stores.StoreEvent.Post(Jalrinor.Stores.StoreEventType.PurchaseSuccess);
				FlurryLoggerUtils.GetInstance().Purchased("Coins", coins.Count, coins.PriceDollars + "");
			} else {
				Jalrinor.Excel.Json.Bucks bucks = BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.Bucks>()[id - 6];
				BoxingSqlite.GetInstance().IncreaseBucks(bucks.Count);
				SoundManager.GetInstance().PlayEffect("fx_bucks");
				Jalrinor.Stores.StoreEvent.Post(Jalrinor.Stores.StoreEventType.PurchaseSuccess);
				FlurryLoggerUtils.GetInstance().Purchased("Bucks", bucks.Count, bucks.PriceDollars + "");
			}
		} catch (UnityException) {

		}
	}

	private void Resume() {
		BoxingUIHandler.EnergyEvent e = new BoxingUIHandler.EnergyEvent("update");
		Jalrinor.Events.EventManager.GetInstance().Post(e);
	}

	private void Pause() {
		// A match is paused only when the game timer exists and is running, time is not already
		// frozen (timeScale is not 0) and the tutorialPlaying flag is set.
		bool isPlaying = Application.loadedLevelName.Equals("BoxingPlaying");
		bool isGyming = Application.loadedLevelName.Equals("BoxingGym");
		// The null check has to come before isRunning is read; the && operator short-circuits, so
		// a missing timer stops the check there.
		if (isPlaying && GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame") != null 
			&& GameObjectPool.GetInstance().FindComponent<Timer>("_TimerGame").isRunning 
			&& Time.timeScale != 0 && BoxingPref.GetInstance().tutorialPlaying) {
			GameEvent.Post(GameEvent.GameEventType.GamePause);
			Commander.GetInstance().Execute(new PlayingPause(true, true));
		} else if (isGyming && GameObjectPool.GetInstance().FindComponent<ExerciseAdapter>("_UI").gymExercise.Enable) {
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.GymPause);
		}
	}

	private void FullScreenClosed() {
		BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.QuitGame);
	}

	/// <summary>
	/// Because of this name, Unity also calls the method as its own quit callback, on top of the
	/// OnQuitGame message.
	/// </summary>
	private void OnApplicationQuit() {
		Dev.Log.D("OnApplicationQuit");
		BoxingSqlite.GetInstance().CloseConnection();
	}

}
