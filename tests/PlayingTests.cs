/*
 * Plays the boxing level over a fresh database and checks what the game-over, rest and fight-start
 * states show and pay. Open prepares a quick play against a 150-coin opponent and records the type
 * of every GameEvent posted. Rounds feeds finished rounds straight to RoundManager with chosen
 * landed counts, which steers the judges' cards. The tests then post GameOver or RoundOver and
 * advance time with Host.Run before reading labels, colours, positions and the coin count. Each
 * test ends by requiring that the engine logged no errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalrinor.Boxing.Utils.Res;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

public class PlayingTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so the list starts empty. Open also clears it,
	/// because one test opens the level twice.
	/// </summary>
	private readonly List<GameEvent.GameEventType> posted = new List<GameEvent.GameEventType>();
	private Action<GameEvent> listener;

	// The playing level over a new database: a quick play of Player against Opponent, who pays 150 coins.
	private void Open()
	{
		World.Fresh("BoxingPlaying");
		// The award is set on the parameters and stored with SetSceneParams before Load, so the
		// loaded level plays with it.
		var param = (BoxingPlayingSceneParam)BoxingSceneParam.GetDebug("BoxingPlaying");
		param.player2Info.boxer.AwardCoins = 150;
		Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingPlaying", param);
		Host.Load("BoxingPlaying");
		posted.Clear();
		// Dropping the earlier listener keeps a second Open from leaving two listeners that would
		// log each event twice.
		EventManager.GetInstance().Unregister(listener);
		listener = e => posted.Add(e.eventType);
		EventManager.GetInstance().Register(listener);
	}

	private static void Rounds(int count, int landed1, int landed2)
	{
		for (int i = 0; i < count; i++) {
			// Each round is built with only the landed counts set. The tests expect the side with
			// more landed punches to take the round 10-9, and equal counts to score 10-10.
			var stats = new RoundStats(null, null);
			stats.playerStats[0].landed = landed1;
			stats.playerStats[1].landed = landed2;
			// Result NONE, unlike the PLAYER1_KO used in the career test, records a round that
			// ended without a knockout.
			RoundManager.GetInstance().RoundOver(stats, RoundStats.Result.NONE);
		}
	}

	private static string Text(string name) { return Host.Find(name).GetComponent<UILabel>().text; }

	private static Color Colour(string name) { return Host.Find(name).GetComponent<UILabel>().color; }

	private static int Coins() { return BoxingSqlite.GetInstance().SelectAll<Remaining>().First(r => r.UID == "Coins").Count; }

	private static GameObject Player(int i) { return Host.Find("player" + i); }

	[Fact]
	public void KnockoutWinsAgainstTheCards()
	{
		Open();
		Rounds(3, 5, 12);
		int coins = Coins();
		// The argument 1 makes player 1 the knockout winner. The other tests post GameOver without
		// it and let the cards decide.
		GameEvent.Post(GameEvent.GameEventType.GameOver, 1);
		Host.Run(1);
		Assert.Equal(Str.WINNER_KO, Text("txt01"));
		Assert.Equal("Player!", Text("txt02"));
		Assert.Equal(GameManager.winPosition, Player(1).transform.position);
		Assert.True(Player(1).animation.IsPlaying("win"));
		// The result board is held back: one second in, GameOverResult has not been posted, and by
		// seven seconds it has.
		Assert.DoesNotContain(GameEvent.GameEventType.GameOverResult, posted);

		Host.Run(6);
		Assert.Contains(GameEvent.GameEventType.GameOverResult, posted);
		Assert.Equal(Str.WINNER_KO, Text("win_decision"));
		Assert.Equal("Player", Text("winner_name"));
		Assert.Equal("150", Text("reward_coins"));
		// The knockout pays the opponent's full 150 coins, even though the cards favour the
		// opponent.
		Assert.Equal(coins + 150, Coins());
		Assert.True(Host.Find("youwin_title").activeInHierarchy);
		// The judges' cards: three rounds lost 9-10 (red against green), the others unfought (grey).
		Assert.Equal("Judge A", Text("referee1_name"));
		Assert.Equal("Opponent", Text("referee2_player2_name"));
		Assert.Equal("9", Text("referee3_player1_round3"));
		Assert.Equal("10", Text("referee3_player2_round3"));
		// Judge 3 scores round 3 as 9 to 10, with player 1's losing score in red and the winning
		// one in green.
		Assert.Equal(new[] { Color.red, Color.green }, new[] { Colour("referee3_player1_round3"), Colour("referee3_player2_round3") });
		Assert.Equal("0", Text("referee1_player1_round4"));
		Assert.Equal(Color.grey, Colour("referee1_player1_round4"));
		// Totals cover the three fought rounds: 3 × 9 = 27 and 3 × 10 = 30, and unfought rounds
		// add 0.
		Assert.Equal("27", Text("referee1_player1_total"));
		Assert.Equal("30", Text("referee1_player2_total"));

		// The video icon touched on the score board: its video, watched to the end, pays the reward again.
		Adunion4Unity.Instance.TouchVideoIcon();
		Host.Run(0.5f);
		AdVedioCallBack.Instance.Complete();
		// The video pays the 150 a second time, so the count is 300 above the one taken before
		// GameOver.
		Assert.Equal(coins + 300, Coins());
		Assert.Empty(Engine.Errors);
	}

	private static int Bucks() { return BoxingSqlite.GetInstance().SelectAll<Remaining>().First(r => r.UID == "Bucks").Count; }

	private static void KnockoutAndNext()
	{
		GameEvent.Post(GameEvent.GameEventType.GameOver, 1);
		// Ten seconds lets the result board show before btn100 moves on from it.
		Host.Run(10);
		Host.Click("btn100");
		Host.Run(2);
	}

	[Fact]
	public void ScoreboardNextGoesOnAsTheModeAsks()
	{
		// Quick play: the final stats of the same two boxers.
		Open();
		KnockoutAndNext();
		// Quick play continues to the boxer selection level as FinalStats, with the same opponent.
		var selectParam = (BoxingSelectBoxerParam)BoxingSceneParam.Get("BoxingSelectBoxer");
		Assert.Equal(SceneType.FinalStats, selectParam.sceneType);
		Assert.Equal("Opponent", selectParam.player2Info.Name);
		Assert.Equal(BoxingUIEpic.CharacterName.SelectBoxerFinalStats, BoxingUIEpic.GetInstance().Current.Name);

		// Career: the final of the first career won by a knockout.
		World.Fresh("BoxingPlaying");
		var db = BoxingSqlite.GetInstance();
		// The first career's regular fights are all won, with the third argument 1 as PlayThrough
		// passes for a win. One final is then fought as a win, and Update stores the state.
		var manager = new CareerManager(db.GetCareers()[0]);
		while (!manager.IsMatchDone()) {
			manager.Fight(0, manager.NextOpponentIndex(), 1, 0, 0);
			manager.LoopForPlayer(true);
		}
		manager.FightFinals(0, manager.NextOpponentIndex(), true, 0, 0);
		db.Update(manager);
		// The playing parameters are set by hand to that career, the stored player and the
		// manager's next opponent, before the level loads.
		var param = (BoxingPlayingSceneParam)BoxingSceneParam.Get("BoxingPlaying");
		param.sceneType = SceneType.Career;
		param.career = db.GetCareers()[0];
		param.player1Info = db.GetPlayerInfo();
		param.player2Info = manager.NextOpponent();
		int bucks = Bucks();
		Host.Load("BoxingPlaying");
		// This knockout round is what the test later reads back as one knockout in the player's
		// stats.
		RoundManager.GetInstance().RoundOver(new RoundStats(null, null), RoundStats.Result.PLAYER1_KO);
		KnockoutAndNext();
		var careers = db.GetCareers();
		Assert.Equal("Win", careers[0].State);
		var won = new CareerManager(careers[0]);
		Assert.Equal(1, won.PlayerRank());
		Assert.Equal(1, won.GetStatInfos()[0].kos);
		Assert.True(won.IsAllDone());
		Assert.Equal("Available", careers[1].State);
		Assert.False(db.GetScene(careers[1].Scene).Locked);
		Assert.False(db.GetBoxer(careers[1].Boxers.Split(',')[0]).Locked);
		// Winning the career credits 50 bucks and unlocks the next career's ring and its first
		// boxer.
		Assert.Equal(bucks + 50, Bucks());
		Assert.Equal(BoxingUIEpic.CharacterName.SelectBoxerRank, BoxingUIEpic.GetInstance().Current.Name);

		// From the standings the next career's first fight starts.
		Commander.GetInstance().Execute(new SelectBoxerRankNext());
		Host.Run(1);
		Commander.GetInstance().Execute(new SelectBoxerNext());
		Host.Run(2);
		Assert.Equal("BoxingPlaying", Application.loadedLevelName);
		Assert.Equal(careers[1].UID, ((BoxingPlayingSceneParam)BoxingSceneParam.Get("BoxingPlaying")).career.UID);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CardsDecideALossAndADraw()
	{
		// Lost on the cards (one round won, two lost): the reward is 30% of the opponent's coins.
		Open();
		// Player 1 takes round 1 (20 against 10) and the opponent takes rounds 2 and 3 (4 against
		// 8), so the opponent wins on the cards two rounds to one.
		Rounds(1, 20, 10);
		Rounds(2, 4, 8);
		int coins = Coins();
		GameEvent.Post(GameEvent.GameEventType.GameOver);
		Host.Run(7);
		Assert.Equal(Str.WINNER, Text("txt01"));
		Assert.Equal("Opponent", Text("txt02"));
		Assert.Equal(Str.WINNER, Text("win_decision"));
		Assert.Equal("Opponent", Text("winner_name"));
		// 30% of the opponent's 150 coins is 45.
		Assert.Equal("45", Text("reward_coins"));
		Assert.Equal(coins + 45, Coins());
		Assert.True(Host.Find("youlose_title").activeInHierarchy);
		Assert.False(Host.Find("youwin_title").activeInHierarchy);

		// Level on the cards: a draw, ended early by a tap, paid half as much again.
		Open();
		// The expected 67 matches 150 × 0.3 × 1.5 = 67.5 with the fraction dropped.
		BoxingPref.GetInstance().coefPlayReward = 1.5f;
		Rounds(2, 7, 7);
		coins = Coins();
		GameEvent.Post(GameEvent.GameEventType.GameOver);
		Host.Run(1);
		// A tap one second into the game-over state skips the wait. The result is posted by 1.5 s,
		// and only once: six more seconds do not post it again.
		Host.Tap("GameOverState");
		Host.Run(0.5f);
		Assert.Equal(1, posted.Count(e => e == GameEvent.GameEventType.GameOverResult));
		Assert.Equal(Str.DRAW, Text("txt01"));
		Assert.Equal(Str.DRAW, Text("win_decision"));
		Assert.Equal("67", Text("reward_coins"));
		Assert.Equal(coins + 67, Coins());
		Assert.Equal("10", Text("referee2_player1_round2"));
		Assert.Equal("10", Text("referee2_player2_round2"));
		// Even in a level round, player 2's score is coloured red.
		Assert.Equal(Color.red, Colour("referee2_player2_round2"));
		Host.Run(6);
		Assert.Equal(1, posted.Count(e => e == GameEvent.GameEventType.GameOverResult));
		Assert.Empty(Engine.Errors);
	}

	private static string Card()
	{
		// FindObjectsOfTypeAll also returns inactive objects. Single fails if the name is missing
		// or appears twice.
		var brand = Resources.FindObjectsOfTypeAll(typeof(GameObject)).Cast<GameObject>().Single(go => go.name == "roundbrand_01");
		// The card's texture name carries the number of the next round, so Brand_04 follows three
		// rounds.
		return brand.GetComponent<MeshRenderer>().material.mainTexture.name;
	}

	[Fact]
	public void RestEndsByATapFromFourSecondsOrByItselfAtNine()
	{
		Open();
		Rounds(3, 5, 5);
		GameEvent.Post(GameEvent.GameEventType.RoundOver);
		Host.Run(1);
		Assert.Equal("Brand_04", Card());
		Assert.Equal(GameManager.player1RestPosition, Player(1).transform.position);
		Assert.True(Player(2).animation.IsPlaying("relax"));
		Assert.True(Host.Find("roundstatspanel").activeInHierarchy);
		Assert.False(Host.Find("fightpanel").activeInHierarchy);
		Host.Run(2);
		// This tap, three seconds after RoundOver, comes while the continue label is still off and
		// is ignored. By 5.5 s the label is on, and the next tap brings GameReady.
		Host.Tap("RoundRestState");
		Host.Run(1);
		Assert.DoesNotContain(GameEvent.GameEventType.GameReady, posted);
		Assert.False(Host.Find("rest_continue").GetComponent<UILabel>().enabled);
		Host.Run(1.5f);
		Assert.True(Host.Find("rest_continue").GetComponent<UILabel>().enabled);
		Host.Tap("RoundRestState");
		Host.Run(1);
		Assert.Contains(GameEvent.GameEventType.GameReady, posted);
		Assert.False(Host.Find("roundstatspanel").activeInHierarchy);

		// Round 9 over: the card shows round 10; no tap, the rest ends at 9 s.
		Host.Run(10);
		posted.Clear();
		Rounds(6, 5, 5);
		GameEvent.Post(GameEvent.GameEventType.RoundOver);
		Host.Run(1);
		Assert.Equal("Brand_10", Card());
		// GameReady is still absent 9 s after RoundOver and has been posted by 10 s.
		Host.Run(8);
		Assert.DoesNotContain(GameEvent.GameEventType.GameReady, posted);
		Host.Run(1);
		Assert.Contains(GameEvent.GameEventType.GameReady, posted);

		// The next rest takes no tap in its fade-in.
		Host.Run(1);
		posted.Clear();
		GameEvent.Post(GameEvent.GameEventType.RoundOver);
		// A tap made at once, during the fade-in, does not end the rest even two seconds later.
		Host.Tap("RoundRestState");
		Host.Run(2);
		Assert.DoesNotContain(GameEvent.GameEventType.GameReady, posted);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FightStartsWithPlayer2WaitingAndFlamesOnAHighDevice()
	{
		Open();
		// On the default device each flame sits under its own parent object.
		Assert.Equal(Host.Find("flame01_parent").transform, Host.Find("flame01").transform.parent);
		Assert.Equal(Host.Find("flame02_parent").transform, Host.Find("flame02").transform.parent);
		// ShowTimePlayer2 leads straight to GameStart, with player 2 at its waiting spot and
		// player 1 relaxing.
		GameEvent.Post(GameEvent.GameEventType.ShowTimePlayer2);
		Assert.Contains(GameEvent.GameEventType.GameStart, posted);
		Assert.Equal(GameManager.player2WaitingPosition, Player(2).transform.position);
		Assert.True(Player(1).animation.IsPlaying("relax"));

		int memory = SystemInfo.systemMemorySize;
		// A 512 MB device loads the level without the flames. The finally block puts back the real
		// size so later tests see it.
		SystemInfo.systemMemorySize = 512;
		try {
			Host.Load("BoxingPlaying");
			Assert.Null(Host.Find("flame01"));
			Assert.Null(Host.Find("flame02"));
		} finally {
			SystemInfo.systemMemorySize = memory;
		}
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AIGameManagerLoadsAndLinksTwoBoxers()
	{
		Open();
		// The AI level is loaded over the opened playing level, and each boxer's Opponent must
		// point at the other.
		Host.Load("AIGameManager");
		var player1 = Player(1).GetComponent<BoxerController>();
		var player2 = Player(2).GetComponent<BoxerController>();
		Assert.Same(player2, player1.Opponent);
		Assert.Same(player1, player2.Opponent);
		Assert.Equal(BoxingSqlite.GetInstance().GetPlayerInfo().boxer.UID, player1.BoxerInfo.boxer.UID);
		Assert.NotNull(player2.BoxerInfo);
		// Player 2's boxer info must be the same object its initializer holds, and its model must
		// get a texture.
		Assert.Same(player2.BoxerInfo, player2.GetComponent<InitializerBoxer>().boxerInfo);
		Assert.NotNull(Player(2).renderer.material.mainTexture);
		Assert.Empty(Engine.Errors);
	}
}
