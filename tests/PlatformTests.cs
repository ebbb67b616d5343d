/*
 * Drives the game's platform side through its levels. Each test resets the world with Fresh and
 * feeds platform messages into the _Platform handler with Receive. It then checks the database
 * counts, events and screens that follow. Remaining reads a currency's stored count by UID, so
 * rewards and purchases are measured as differences from a count taken beforehand.
 */
using System;
using System.IO;
using System.Linq;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

public class PlatformTests
{
	/// <summary>
	/// Resets the world for the level and then loads it. The returned directory holds the level's
	/// boxing.db, which the purchase test deletes.
	/// </summary>
	private static string Fresh(string level)
	{
		var dir = World.Fresh(level);
		Host.Load(level);
		return dir;
	}

	private static int Remaining(string uid)
	{
		// First throws when no Remaining row has the UID, so only currencies the database holds,
		// such as Coins and Bucks, can be read.
		return BoxingSqlite.GetInstance().SelectAll<Remaining>().First(r => r.UID == uid).Count;
	}

	private static void Receive(string message)
	{
		// Messages are a name or a name with an argument after a colon, as in VideoCompleted:14.
		// Running half a second lets the handler's reactions, such as opening panels, take effect
		// before the asserts.
		Host.Find("_Platform").GetComponent<UnityHandler>().Receive(message);
		Host.Run(0.5f);
	}

	[Fact]
	public void VideoRewardsKeepTheirLimitsAndCredit()
	{
		Fresh("BoxingSelectBoxer");
		var ads = BoxingVideoAds.GetInstance();
		// No video can be shown before a fetch has completed.
		Assert.False(ads.CanShowVideo());
		Receive("VideoFetchCompleted:14");
		Assert.True(ads.isVideoReady);
		Receive("VideoFetchFailed:14");
		Assert.False(ads.isVideoReady);

		// A completed video pays what was asked for, once, and opens the reward dialog.
		int coins = Remaining("Coins");
		ads.currentId = BoxingVideoAds.TYPE_COINS;
		// The second completion of the same video must not pay again, so the count rises by 100,
		// not 200.
		Receive("VideoCompleted:14");
		Receive("VideoCompleted:14");
		Assert.Equal(coins + 100, Remaining("Coins"));
		Assert.True(Host.Find("videorewardpanel").activeInHierarchy);
		Assert.Equal("100", Host.Find("videoreward_count").GetComponent<UILabel>().text);

		// Coins and bucks share one count: the first three normal videos pay a buck, then coins; bucks stop at 3.
		Assert.Equal(1, ads.GetCurrentCount(BoxingVideoAds.TYPE_BUCKS));
		// With one of the three used, a normal video still pays the buck.
		Assert.Equal(BoxingVideoAds.ID_BUCKS, ads.GetReward(BoxingVideoAds.TYPE_NORMAL).UID);
		int bucks = Remaining("Bucks");
		ads.ShowVideo(BoxingVideoAds.TYPE_BUCKS);
		AdVedioCallBack.Instance.Complete();
		ads.ShowVideo(BoxingVideoAds.TYPE_BUCKS);
		AdVedioCallBack.Instance.Complete();
		// Two more videos bring the shared count to 3, so the bucks key is spent and only coins
		// remain.
		Assert.Equal(bucks + 2, Remaining("Bucks"));
		Assert.False(ads.IsKeyAvailable(BoxingVideoAds.TYPE_BUCKS));
		Assert.True(ads.IsKeyAvailable(BoxingVideoAds.TYPE_COINS));
		Assert.Equal(BoxingVideoAds.ID_COINS, ads.GetReward(BoxingVideoAds.TYPE_NORMAL).UID);

		// Energy: one video, one point, and the bar is told to redraw.
		string heard = null;
		Action<BoxingUIHandler.EnergyEvent> listener = e => heard = e.type;
		EventManager.GetInstance().Register(listener);
		// Starting from 2 makes the single point visible: 2 becomes 3.
		BoxingPref.GetInstance().energyCurrent = 2;
		ads.Reward(BoxingVideoAds.TYPE_ENERGY);
		EventManager.GetInstance().Unregister(listener);
		Assert.Equal(3, BoxingPref.GetInstance().energyCurrent);
		Assert.Equal("update", heard);
		Assert.False(ads.IsKeyAvailable(BoxingVideoAds.TYPE_ENERGY));
		ads.Reset();
		Assert.True(ads.IsKeyAvailable(BoxingVideoAds.TYPE_ENERGY));
		Assert.True(ads.IsKeyAvailable(BoxingVideoAds.TYPE_BUCKS));
	}

	[Fact]
	public void PurchasesAndPlatformMessagesReachTheGame()
	{
		var dir = Fresh("BoxingMainMenu");
		int coins = Remaining("Coins"), bucks = Remaining("Bucks");
		// Both product ids are marked paid before purchasing, and each Purchase must return true.
		Billing.SetPaid("1");
		Billing.SetPaid("6");
		Assert.True(Billing.Purchase("1"));
		Assert.True(Billing.Purchase("6"));
		// Product 1 credits the count of the second Coins row, and product 6 the count of the
		// first Bucks row.
		Assert.Equal(coins + BoxingSqlite.GetInstance().SelectAll<Coins>()[1].Count, Remaining("Coins"));
		Assert.Equal(bucks + BoxingSqlite.GetInstance().SelectAll<Bucks>()[0].Count, Remaining("Bucks"));

		string heard = null;
		Action<BoxingUIHandler.EnergyEvent> listener = e => heard = e.type;
		EventManager.GetInstance().Register(listener);
		Receive("OnResume");
		EventManager.GetInstance().Unregister(listener);
		Assert.Equal("update", heard);

		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.QuitGame);
		Host.Run(0.5f);
		Assert.True(Host.Find("quitgamepanel").activeInHierarchy);
		// Closing a full-screen ad hides the quit panel that Assist opened just before.
		Receive("FullScreenClosed");
		Assert.False(Host.Find("quitgamepanel").activeInHierarchy);

		// Quitting closes the database: what comes next reads the file anew.
		Receive("OnQuitGame");
		File.Delete(dir + "/boxing.db");
		// With the file gone, the read shows the coins from before the purchases.
		Assert.Equal(coins, Remaining("Coins"));

		// A running exercise pauses into the gym's pause screen; a running fight posts GamePause.
		Host.Load("BoxingGym");
		Host.Find("GymExercise").GetComponent<GymExercise>().Enable = true;
		Receive("OnPause");
		Assert.Equal(BoxingUIEpic.CharacterName.GymPause, BoxingUIEpic.GetInstance().Current.Name);
		Host.Load("BoxingPlaying");
		BoxingPref.GetInstance().tutorialPlaying = true;
		Host.Find("_TimerGame").GetComponent<Timer>().isRunning = true;
		// Seeded with GameInit, so the assert fails unless a GamePause event overwrites it.
		GameEvent.GameEventType posted = GameEvent.GameEventType.GameInit;
		Action<GameEvent> onGame = e => posted = e.eventType;
		EventManager.GetInstance().Register(onGame);
		Receive("OnPause");
		EventManager.GetInstance().Unregister(onGame);
		Assert.Equal(GameEvent.GameEventType.GamePause, posted);
		Assert.True(Host.Find("pausepanel").activeInHierarchy);
	}
}
