/*
 * Tracks how many rewarded videos were watched for each ad type and grants the matching reward.
 * The "bucks" and "coins" keys share the "normal" counter, and each type has a fixed maximum,
 * where -1 means unlimited. ShowVideo stores the requested type in rewardId and registers
 * VideoCallBack, which grants that type's reward. Each reward adds currency or energy, raises the
 * counter and posts this object, so listeners can refresh. Changes in readiness post this object
 * too.
 */
using System;
using System.Collections.Generic;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

public class BoxingVideoAds : AbsVideoAds<BoxingVideoAds>, IEvent {
	public const int UNLIMIT = -1;
	
	public const string TYPE_NORMAL = "normal";
	public const string TYPE_ENERGY = "energy";
	public const string TYPE_BUCKS = "bucks";
	public const string TYPE_COINS = "coins";
	public const string ID_ENERGY = "Energy";
	public const string ID_COINS = "Coins";
	public const string ID_BUCKS = "Bucks";

	private static Dictionary<String, int> count_current;
	
	private static Dictionary<String, int> count_max;
	
	private static Dictionary<String, int> count_coins;
	
	private static Dictionary<String, int> count_bucks;

	private static Dictionary<String, int> count_energy;

	public String rewardId;

	public override void VideoReady() {
		base.VideoReady();
		EventManager.GetInstance().Post<BoxingVideoAds>(this);
	}

	public override void VideoUnready() {
		base.VideoUnready();
		EventManager.GetInstance().Post<BoxingVideoAds>(this);
	}

	public bool IsKeyAvailable(String key) {
		// For example, "bucks" has a maximum of 3 but reads the shared normal counter, so after
		// three normal or bucks rewards it stops being available.
		if (GetMaxCount(key) > GetCurrentCount(key) || GetMaxCount(key) == UNLIMIT) {
			return true;
		}
		return false;
	}

	public override void ShowVideo(String id) {
		Adunion4Unity.Instance.ShowVideoAd("14");
		this.rewardId = id;
		AdVedioCallBack.Instance.SetCallback(VideoCallBack);
	}

	/// <summary>
	/// Bucks and coins have no counter of their own; they read and write the normal counter.
	/// </summary>
	public override int GetCurrentCount(String key) {
		switch (key) {
			case TYPE_BUCKS:
			case TYPE_COINS:
				return base.GetCurrentCount(TYPE_NORMAL);
			default:
				return base.GetCurrentCount(key);
		}
	}

	public override void SetCurrentCount(String key, int count) {
		switch (key) {
			case TYPE_BUCKS:
			case TYPE_COINS:
				base.SetCurrentCount(TYPE_NORMAL, count);
				break;
			default:
				base.SetCurrentCount(key, count);
				break;
		}
	}

	/// <summary>
	/// Keys not listed here get a maximum of 0.
	/// </summary>
	public override int GetMaxCount(String key) {
		switch (key) {
			case TYPE_NORMAL:
				return UNLIMIT;
			case TYPE_ENERGY:
				return 1;
			case TYPE_BUCKS:
				return 3;
			case TYPE_COINS:
				return UNLIMIT;
		}
		return 0;
	}

	/// <summary>
	/// Zeroing the normal counter also resets bucks and coins, since they share it.
	/// </summary>
	public override void Reset() {
		SetCurrentCount(TYPE_NORMAL, 0);
		SetCurrentCount(TYPE_ENERGY, 0);
	}

	public void Reward() {
		// currentId is cleared after granting, so a second completion without a new id grants
		// nothing.
		if (!String.IsNullOrEmpty(this.currentId)) {
			Reward(this.currentId);
			this.currentId = null;
		}
	}

	public override void Reward(String key) {
		Remaining remaining = GetReward(key);
		// This runs for every reward type. With current energy 4 and a maximum of 5, 4 + 1 >= 5,
		// so the Energy UI is retired.
		if (BoxingPref.GetInstance().energyCurrent + 1 >= BoxingPref.GetInstance().energyMax) {
			BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.Energy);
		}
		BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.VideoReward, remaining);
		switch (remaining.UID) {
			case ID_COINS:
				BoxingSqlite.GetInstance().IncreaseCoins(remaining.Count);
				Adunion4Unity.adFlag = 0;
				break;
			case ID_BUCKS:
				BoxingSqlite.GetInstance().IncreaseBucks(remaining.Count);
				Adunion4Unity.adFlag = 1;
				break;
			case ID_ENERGY:
				BoxingPref.GetInstance().energyCurrent++;
				BoxingUIHandler.EnergyEvent e = new BoxingUIHandler.EnergyEvent("update");
				EventManager.GetInstance().Post<BoxingUIHandler.EnergyEvent>(e);
				Adunion4Unity.adFlag = 2;
				break;
		}
		// The counter is raised after the payout, so a "normal" reward is chosen from the count
		// before this view.
		SetCurrentCount(key, GetCurrentCount(key) + 1);
		EventManager.GetInstance().Post<BoxingVideoAds>(this);
	}

	/// <summary>
	/// For "normal", counts 0, 1 and 2 give 1 buck and any count from 3 up gives 100 coins. Any
	/// other key returns null.
	/// </summary>
	public Remaining GetReward(String key) {
		Remaining remaining = null;

		switch (key) {
			case TYPE_NORMAL:
				if (GetCurrentCount(TYPE_NORMAL) < 3) {
					remaining = new Remaining();
					remaining.UID = ID_BUCKS;
					remaining.Count = 1;
				} else {
					remaining = new Remaining();
					remaining.UID = ID_COINS;
					remaining.Count = 100;
				}
				break;
			case TYPE_ENERGY:
				remaining = new Remaining();
				remaining.UID = ID_ENERGY;
				remaining.Count = 1;
				break;
			case TYPE_BUCKS:
				remaining = new Remaining();
				remaining.UID = ID_BUCKS;
				remaining.Count = 1;
				break;
			case TYPE_COINS:
				remaining = new Remaining();
				remaining.UID = ID_COINS;
				remaining.Count = 100;
				break;
		}

		return remaining;
	}

	/// <summary>
	/// rewardId comes from the most recent ShowVideo call.
	/// </summary>
	public void VideoCallBack() {
		Reward(this.rewardId);
		Adunion4Unity.Instance.ShowVideoRewardDlg();
	}
}
