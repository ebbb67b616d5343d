/*
 * Walks the boxer selection level and the main menu through their commands. It checks what ends up
 * on screen and in the parameters handed to the playing level. Start sets the scene type on the
 * stored parameters before loading, which decides the screen the level opens on. Run and Open
 * execute a command or switch screens, then advance time so transitions finish. Playing reads the
 * parameters the next level will get, so choices are checked there as well as on labels and lock
 * icons. PlayThrough finishes a whole career in CareerManager without the level.
 */
using System;
using System.IO;
using System.Linq;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class SelectTests
{
	/// <summary>
	/// The parameters object is returned so a test can change it while the level runs, as the
	/// final-stats test does with player2Info.
	/// </summary>
	private static BoxingSelectBoxerParam Start(SceneType type)
	{
		World.Fresh("BoxingSelectBoxer");
		var param = (BoxingSelectBoxerParam)BoxingSceneParam.Get("BoxingSelectBoxer");
		param.sceneType = type;
		Host.Load("BoxingSelectBoxer");
		return param;
	}

	private static void Run(AbsCommand command)
	{
		Commander.GetInstance().Execute(command);
		// Half a second lets a command's panel changes finish before the asserts.
		Host.Run(0.5f);
	}

	private static void Open(string screen)
	{
		BoxingUIEpic.GetInstance().Usurp(screen);
		// A full second, longer than Run's wait, lets a screen switch and its transitions end.
		Host.Run(1);
	}

	private static T C<T>(string name) where T : Component
	{
		// GetComponent gives null when the object has no T.
		return Host.Find(name).GetComponent<T>();
	}

	private static void PlayThrough(CareerManager m, bool win)
	{
		// The third argument is 1 for a player win and 2 for a loss, and LoopForPlayer is told the
		// same outcome. Finals then run until IsAllDone.
		while (!m.IsMatchDone()) {
			m.Fight(0, m.NextOpponentIndex(), win ? 1 : 2, 0, 0);
			m.LoopForPlayer(win);
		}
		while (!m.IsAllDone()) {
			m.FightFinals(0, m.NextOpponentIndex(), win, 0, 0);
		}
	}

	// The screen the level opened on, with its panel in view.
	private static void Shows(string screen, string panel)
	{
		Assert.Equal(screen, BoxingUIEpic.GetInstance().Current.Name);
		Assert.True(Host.Find(panel).activeInHierarchy);
	}

	private static bool On(string name)
	{
		// Unlike activeInHierarchy, activeSelf ignores the parents, so a panel whose parent is off
		// still reads as on.
		return Host.Find(name).activeSelf;
	}

	private static BoxingPlayingSceneParam Playing()
	{
		return (BoxingPlayingSceneParam)BoxingSceneParam.Get("BoxingPlaying");
	}

	[Fact]
	public void RingChoiceStepsChoosersToTheirEndsAndALockedRingStaysBehind()
	{
		Start(SceneType.QuickPlay);
		Assert.True(On("selectringpanel"));
		var scene = C<SceneAdapter>("Scene");
		var gallery = C<UIGallery>("scene_uigallery");
		// The choosers open on 3 rounds of 1 minute.
		Assert.Equal(new[] { 3, 1 }, new[] { scene.roundCount.Current(), scene.roundTime.Current() });
		for (int i = 0; i < 5; i++) {
			Run(new RoundCountNext(true));
			Run(new RoundTimeNext(true));
		}
		// Five forward steps reach the end of each chooser. One step back on the time leaves 2
		// minutes, which is later stored as 120 seconds.
		Run(new RoundTimeNext(false));
		Assert.Equal(new[] { 12, 2 }, new[] { scene.roundCount.Current(), scene.roundTime.Current() });
		Assert.Equal("12", C<UILabel>("roundcount").text);

		gallery.currentIndex = 1;
		// From index 1, two steps back stop at 0 instead of wrapping.
		Run(new SelectSceneNext(false));
		Run(new SelectSceneNext(false));
		Assert.Equal(0, gallery.currentIndex);
		Assert.Equal(scene.GetItem(0).Name, C<UILabel>("ringname").text);
		Run(new SelectSceneNext(true));
		Assert.Equal(1, gallery.currentIndex);
		Run(new SelectSceneNext(false));

		// Ring 2, dragged in from the right, is locked: the dialog opens, the ring choice comes back, nothing is stored.
		Host.Find("scene_uigallery").SendMessage("OnDrag", new Vector2(-30, 0));
		Assert.True(scene.GetItem(1).Locked);
		Open(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		Assert.True(On("ringlockedpanel"));
		Assert.Equal(BoxingUIEpic.CharacterName.SelectScene, BoxingUIEpic.GetInstance().Current.Name);
		// The round count stays at 3 while the ring is locked, so the chosen 12 was not stored.
		Assert.Equal(3, BoxingPref.GetInstance().roundCount);

		Host.Click("btn_unlock_ring");
		Host.Run(1);
		Assert.False(On("ringlockedpanel"));
		Assert.False(BoxingSqlite.GetInstance().GetScenes()[1].Locked);
		Open(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		Assert.Equal(scene.GetItem(1).UID, Playing().scene.UID);
		// Once the ring is unlocked, moving on stores it in the playing parameters and the round
		// settings in BoxingPref.
		Assert.Equal(12, BoxingPref.GetInstance().roundCount);
		Assert.Equal(120f, BoxingPref.GetInstance().roundTime);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BoxerChoiceWrapsKeepsLocksInStepAndALockedBoxerStaysBehind()
	{
		Start(SceneType.QuickPlay);
		Open(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		var s1 = C<UIPlayerSelector>("UIPlayer1");
		var s2 = C<UIPlayerSelector>("UIPlayer2");
		var items = s1.Items;
		int last = items.Count - 1;
		// Player 2 opens on the last unlocked boxer, while the last item is locked.
		Assert.Equal(s2.Items.FindLastIndex(b => !b.boxer.Locked), s2.Items.IndexOf(s2.Current()));
		Assert.True(items[last].boxer.Locked);
		Assert.False(On("lock02"));
		Assert.True(C<UISprite>("inv_arrows07").enabled);

		// Left from the first boxer wraps to the last, locked one. That shows lock01 and passes
		// the boxer to the model and to player 2's opponent field.
		Run(new Player1Left());
		Assert.Same(items[last], s1.Current());
		Assert.Same(items[last], C<InitializerBoxer>("player1").boxerInfo);
		Assert.Same(items[last], C<SelectBoxerAdapter>("UIPlayer2").opponent);
		Assert.True(On("lock01"));
		Assert.Equal(items[last].Name, C<UILabel>("UIPlayer1_name").text);
		Run(new Player1Right());
		Assert.Same(items[0], s1.Current());
		Assert.False(On("lock01"));

		// SetCurrent: a UID not in the list keeps the boxer shown; a known one moves to it.
		var shown = s2.Current();
		// The opponent's UID is not in the list, so player 2 keeps its boxer.
		Run(new Player2Current(BoxingSceneParam.GetDebugOpponent()));
		Assert.Same(shown, s2.Current());
		// This is a new BoxerInfo read from the database. The selectors match it by UID and show
		// their own list item, not this object.
		var locked = new BoxerInfo(BoxingSqlite.GetInstance().GetBoxer(items[last].boxer.UID));
		Run(new Player2Current(locked));
		Run(new Player1Current(locked));
		Assert.Same(s2.Items[last], s2.Current());
		Assert.True(On("lock01") && On("lock02"));

		// A locked boxer does not go on; unlocking it clears both corners' lock icons.
		Run(new SelectBoxerNext());
		Assert.True(On("lockedboxerpanel"));
		// Going on with a locked boxer leaves it out of the playing parameters.
		Assert.NotEqual(locked.boxer.UID, Playing().player2Info.boxer.UID);
		Host.Click("btn_unlock_boxer");
		Host.Run(1);
		Assert.False(On("lockedboxerpanel") || On("lock01") || On("lock02"));
		Assert.False(BoxingSqlite.GetInstance().GetBoxer(locked.boxer.UID).Locked);
		Run(new SelectBoxerNext());
		// Both corners hand their list objects themselves to the playing parameters.
		Assert.Same(items[last], Playing().player1Info);
		Assert.Same(s2.Items[last], Playing().player2Info);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void CareerStartStopsOnALockedCareerUntilUnlocked()
	{
		World.Fresh("BoxingMainMenu");
		Host.Load("BoxingMainMenu");
		// Dragging left brings in the second career, which starts locked.
		Host.Find("career_uigallery").SendMessage("OnDrag", new Vector2(-30, 0));
		var before = SceneManager.GetInstance().GetSceneParams("BoxingSelectBoxer");
		Run(new CareerPlay());
		Assert.True(On("careerlockedpanel"));
		// The same parameters object is still stored, so a locked career sends nothing on.
		Assert.Same(before, SceneManager.GetInstance().GetSceneParams("BoxingSelectBoxer"));
		Host.Click("btn_unlock_career");
		Host.Run(1);
		Assert.False(On("careerlockedpanel"));
		Assert.Equal("Available", C<CareerAdapter>("Career").GetItem(1).State);
		Run(new CareerPlay());
		var param = (BoxingSelectBoxerParam)SceneManager.GetInstance().GetSceneParams("BoxingSelectBoxer");
		Assert.Equal(SceneType.Career, param.sceneType);
		// Career_2 is the career dragged to, now unlocked.
		Assert.Equal("Career_2", param.career.UID);
		Host.Run(2);
		Assert.Equal("BoxingSelectBoxer", Application.loadedLevelName);
	}

	[Fact]
	public void CareerFightDressesThePairAndStoresIt()
	{
		var param = Start(SceneType.Career);
		Shows(BoxingUIEpic.CharacterName.SelectBoxerCareer, "namepanel01");
		Assert.True(C<Camera>("Player2Camera").enabled);
		var ranks = C<UIRankListAdapter>("Ranks");
		var m = ranks.careerManager;
		// The standings and the career list share one CareerManager, with one row per stat entry.
		Assert.Same(m, C<UIRankListAdapter>("Career").careerManager);
		Assert.Equal(m.GetStatInfos().Count, ranks.Items.Count);
		Assert.Contains(m.Player().Name, C<UILabel>("Ranks_row01").text);
		var player = C<InitializerBoxer>("player1").boxerInfo;
		var opponent = C<InitializerBoxer>("player2").boxerInfo;
		Assert.Equal(m.NextOpponent().boxer.UID, opponent.boxer.UID);
		// Each corner's adapter holds the other corner's boxer as its opponent.
		Assert.Same(opponent, C<SelectBoxerAdapter>("UIPlayer1").opponent);
		Assert.Same(player, C<SelectBoxerAdapter>("UIPlayer2").opponent);
		// The label sprite comes from the first comma-separated entry of the career's Icon.
		Assert.Equal(NGUIRes.GetSpriteName(param.career.Icon.Split(',')[0]), C<UISprite>("career_label").spriteName);
		Run(new SelectBoxerNext());
		Assert.Equal(SceneType.Career, Playing().sceneType);
		Assert.Equal(param.career.Scene, Playing().scene.UID);
		Assert.Same(opponent, Playing().player2Info);
	}

	[Fact]
	public void StandingsFillAndLeadBackToTheCareer()
	{
		Start(SceneType.RankedList);
		Shows(BoxingUIEpic.CharacterName.SelectBoxerRank, "rankspanel");
		// One row for each career boxer, plus one for the player.
		int n = BoxingSqlite.GetInstance().GetCareers()[0].Boxers.Split(',').Length + 1;
		Assert.Equal(n, C<UIRankListAdapter>("Ranks").Items.Count);
		Run(new SelectBoxerRankNext());
		Assert.Equal(BoxingUIEpic.CharacterName.SelectBoxerCareer, BoxingUIEpic.GetInstance().Current.Name);

		// A career finished below rank 1 starts again; won, the next one opens, made available.
		var careerList = C<UIRankListAdapter>("Career");
		// Losing every fight leaves the player below rank 1, so the same career starts again with
		// all records at zero.
		PlayThrough(careerList.careerManager, false);
		Run(new SelectBoxerRankNext());
		Assert.Equal("Career_1", careerList.careerManager.career.UID);
		Assert.Equal(0, careerList.careerManager.GetStatInfos().Sum(i => i.wins + i.losses + i.draws));
		// Winning everything moves on to Career_2 and marks it Available. The standings adapter
		// follows to the same new manager.
		PlayThrough(careerList.careerManager, true);
		Run(new SelectBoxerRankNext());
		Assert.Equal("Career_2", careerList.careerManager.career.UID);
		Assert.Equal("Available", careerList.careerManager.career.State);
		Assert.Same(careerList.careerManager, C<UIRankListAdapter>("Ranks").careerManager);

		// The reward list pays by rank; a rank past its end pays nothing.
		var m = C<UIRankListAdapter>("Career").careerManager;
		// A single loss (third argument 2) puts the player below rank 1.
		m.Fight(0, m.NextOpponentIndex(), 2, 0, 0);
		int rank = m.PlayerRank();
		Assert.True(rank > 1);
		m.career.Reward = "5";
		// A one-entry list has nothing at the player's rank, so it pays 0.
		Assert.Equal(0, UIRankListAdapter.GetCareerReward(m));
		// Builds one entry per rank, 10 apart. For rank 3 the list is "10,20,30", and the entry at
		// the player's rank, 30, is paid.
		m.career.Reward = string.Join(",", Enumerable.Range(1, rank).Select(i => (i * 10).ToString()).ToArray());
		Assert.Equal(rank * 10, UIRankListAdapter.GetCareerReward(m));
		Run(new SelectBoxerRankBack());
		Host.Run(2);
		Assert.Equal("BoxingMainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void CareerLoopShowsTheNextRanksAndDressesBoth()
	{
		var param = Start(SceneType.CareerLoop);
		Shows(BoxingUIEpic.CharacterName.SelectBoxerCareerLoop, "ranksdragpanelnext");
		Assert.True(On("rankspanelnext"));
		// CareerLoop lists the career's boxers plus the player.
		Assert.Equal(param.career.Boxers.Split(',').Length + 1, C<UIRankListAdapter>("Career").Items.Count);
		var player1 = C<InitializerBoxer>("player1");
		Assert.Equal("Player", player1.boxerInfo.boxer.UID);
		// The player model wears the texture named by its boxer's Body.
		Assert.Equal(player1.boxerInfo.boxer.Body, player1.renderer.material.mainTexture.name);
		Assert.NotNull(C<InitializerBoxer>("player2").boxerInfo);
	}

	[Fact]
	public void FinalStatsShowOwnStatsFirstAndANewMatchTakesTheNextBoxer()
	{
		var param = Start(SceneType.FinalStats);
		Shows(BoxingUIEpic.CharacterName.SelectBoxerFinalStats, "namepanel03");
		// The player's own figures fill the first column and the opponent's the second.
		Assert.Equal(new[] { "Player", "100", "80", "50" }, new[] { "name1", "thrown1", "landed1", "received1" }.Select(l => C<UILabel>("stats_" + l).text));
		Assert.Equal(new[] { "60", "50", "80" }, new[] { "thrown2", "landed2", "received2" }.Select(l => C<UILabel>("stats_" + l).text));
		Assert.True(C<RenderBoxer>("RenderBoxer1").setLocked);

		var items = C<UIPlayerSelector>("UIPlayer2").Items;
		// Player 2's last opponent is set to the third item, so the new match offers the fourth.
		param.player2Info = items[2];
		Open(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		// Opening quick play turns the stored scene type to QuickPlay.
		Assert.Equal(SceneType.QuickPlay, param.sceneType);
		Assert.Equal("Player", C<UIPlayerSelector>("UIPlayer1").Current().boxer.UID);
		Assert.Same(items[3], C<UIPlayerSelector>("UIPlayer2").Current());
		Assert.Same(items[3], C<InitializerBoxer>("player2").boxerInfo);
	}
}
