using System;
using UnityEngine;

/// <summary>
/// The screens of a menu level, on its "_UI" object. At the level's start it opens the first
/// screen the level's params ask for.
/// </summary>
public class BoxingUIEpic : AbsUIEpic
{
	public static class CharacterName
	{
		public const string SelectScene = "SelectScene";
		public const string SelectBoxerQuickPlay = "SelectBoxerQuickPlay";
		public const string SelectBoxerCareer = "SelectBoxerCareer";
		public const string SelectBoxerCareerLoop = "SelectBoxerCareerLoop";
		public const string SelectBoxerFinalStats = "SelectBoxerFinalStats";
		public const string SelectBoxerRank = "SelectBoxerRank";
		public const string Shop = "Shop";
		public const string CurrencyCoins = "CurrencyCoins";
		public const string CurrencyBucks = "CurrencyBucks";
		public const string BoxerProfile = "BoxerProfile";
		public const string BoxerChoose = "BoxerChoose";
		public const string VideoReward = "VideoReward";
		public const string Energy = "Energy";
		public const string CareerDone = "CareerDone";
		public const string GymPause = "GymPause";
		public const string QuitGame = "QuitGame";
	}
	
	/// <summary>
	/// Game time a UI command other than an "im…" one takes to play out.
	/// </summary>
	public const float COMMAND_TIME = 0.3f;
	
	private static BoxingUIEpic instance;
	
	public static BoxingUIEpic GetInstance ()
	{
		return instance;
	}
	
	private void Awake ()
	{
		instance = this;
		Register(new SelectSceneCharac());
		Register(new SelectBoxerQuickPlayCharac());
		Register(new SelectBoxerCareerCharac());
		Register(new SelectBoxerCareerLoopCharac());
		Register(new SelectBoxerFinalStatsCharac());
		Register(new SelectBoxerRankCharac());
		Register(new ShopCharac());
		Register(new CurrencyCoinsCharac());
		Register(new CurrencyBucksCharac());
		Register(new BoxerProfileCharac());
		Register(new VideoRewardCharac());
		Register(new EnergyCharac());
		Register(new CareerDoneCharac());
		Register(new GymPauseCharac());
		Register(new QuitGameCharac());
	}
	
	private void Start ()
	{
		switch (Application.loadedLevelName) {
		case "BoxingSelectBoxer":
			BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			switch (param.sceneType) {
			case SceneType.QuickPlay:
				Usurp(CharacterName.SelectScene);
				break;
			case SceneType.Career:
				Usurp(CharacterName.SelectBoxerCareer);
				break;
			case SceneType.CareerLoop:
				Usurp(CharacterName.SelectBoxerCareerLoop);
				break;
			case SceneType.FinalStats:
				Usurp(CharacterName.SelectBoxerFinalStats);
				break;
			case SceneType.RankedList:
				// Once the standings are open, the level goes on with the same career.
				param.sceneType = SceneType.Career;
				Usurp(CharacterName.SelectBoxerRank);
				break;
			}
			break;
		case "BoxingBoxer":
			Usurp(CharacterName.BoxerProfile);
			break;
		}
	}
	
	private void OnDestroy ()
	{
		if (instance == this) {
			instance = null;
		}
	}
	
	public static void RunUICommand (string goName, string command)
	{
		RunUICommand(goName, command, null);
	}
	
	/// <summary>
	/// Plays a UI command on the pooled object named goName. An "…In" command turns the object on
	/// as it starts, an "…Out" one turns it off when it ends. "im…" commands end at once, the others
	/// after COMMAND_TIME. The callback hears Finish as the command starts and Over as it ends.
	/// </summary>
	public static void RunUICommand (string goName, string command, Action<UICommandState> callback)
	{
		GameObject go = GameObjectPool.GetInstance().Find(goName);
		if (command.EndsWith("In")) {
			go.active = true;
		}
		if (null != callback) {
			callback(UICommandState.Finish);
		}
		if (command.StartsWith("im")) {
			OnUICommandEnd(go, command, callback);
		} else {
			Handler.GetInstance().HandleDelay((Handler.Message message) => {
				OnUICommandEnd(go, command, callback);
			}, COMMAND_TIME);
		}
	}
	
	private static void OnUICommandEnd (GameObject go, string command, Action<UICommandState> callback)
	{
		if (command.EndsWith("Out")) {
			go.active = false;
		}
		if (null != callback) {
			callback(UICommandState.Over);
		}
	}
}
