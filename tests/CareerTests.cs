/*
 * Plays career leagues through CareerManager, Finals and two test scenes, each fact starting from
 * World.Fresh so the database and its careers are rebuilt unplayed. The league facts feed fixed
 * results to Fight and FightFinals, read the standings from GetStatInfos, then save with Update
 * and build a second manager from the stored row to show that progress and rank come back from the
 * database. Finals is driven on its own through its onFight callback, which decides whether the
 * first boxer beats the second. The scene facts capture every log line through the log callback
 * and match on their endings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

public class CareerTests
{
	/// <summary>
	/// Takes the first stored career straight after the reset, so every caller gets a league with
	/// no fights played.
	/// </summary>
	private static Career FreshCareer()
	{
		World.Fresh("CareerTest");
		return BoxingSqlite.GetInstance().GetCareers()[0];
	}

	/// <summary>
	/// Boxers is a comma-separated list of boxer UIDs read with a 1-based index, so index 1 is the
	/// first entry and index n the last.
	/// </summary>
	private static string Name(Career career, int index)
	{
		return BoxingSqlite.GetInstance().GetBoxer(career.Boxers.Split(',')[index - 1]).Name;
	}

	[Fact]
	public void LeagueTableFinalsProgressAndReset()
	{
		var career = FreshCareer();
		var m = new CareerManager(career);
		int n = career.Boxers.Split(',').Length;
		// The checks below name boxers 1, 2 and n as separate places in the top four, which needs
		// at least four boxers.
		Assert.True(n >= 4);
		// The others all draw; boxer n scores a KO against boxer 1, so it heads them, the rest by index.
		for (int i = 2; i <= n; i++)
			for (int j = 1; j < i; j++)
				m.Fight(i, j, 3, i == n && j == 1 ? 1 : 0, 0);
		// Each round offers opponents in index order 1 to n, and the match is done only after the
		// player has met all of them.
		for (int j = 1; j <= n; j++) {
			Assert.False(m.IsMatchDone());
			Assert.Equal(j, m.NextOpponentIndex());
			m.Fight(0, j, 1, j == 1 ? 1 : 0, 0);
		}
		Assert.True(m.IsMatchDone());
		Assert.False(m.IsFinalDone());
		Assert.False(m.IsAllDone());
		var stats = m.GetStatInfos();
		Assert.Equal(new[] { m.Player().Name, Name(career, n), Name(career, 1), Name(career, 2) }, stats.Take(4).Select(s => s.name));
		// The player beat all n with one KO and ranks 1; boxer n lost only to the player, drew the
		// other n-1, and its one KO puts it second among equal records, while the rest keep index
		// order.
		Assert.Equal(new[] { n, 0, 0, 1, 1 }, new[] { stats[0].wins, stats[0].losses, stats[0].draws, stats[0].kos, stats[0].rank });
		Assert.Equal(new[] { 0, 1, n - 1, 1, 2 }, new[] { stats[1].wins, stats[1].losses, stats[1].draws, stats[1].kos, stats[1].rank });
		// Semis: 1st v 4th, 2nd v 3rd.
		Assert.Equal(2, m.NextOpponentIndex());
		Assert.Equal(Name(career, 2), m.NextOpponent().Name);

		// A second manager on the saved row picks up the league and plays the finals to a win.
		BoxingSqlite.GetInstance().Update(m);
		// Reading the row back means the new manager works from the stored Progress, not from the
		// objects m holds.
		var won = new CareerManager(BoxingSqlite.GetInstance().GetCareers()[0]);
		Assert.Equal(career.Progress, won.career.Progress);
		Assert.Equal(2, won.NextOpponentIndex(m.NextOpponent()));
		// The player wins the semi with a KO; the other semi between boxer n and boxer 1 is
		// settled by the manager, so either can reach the final.
		won.FightFinals(0, 2, true, 1, 0);
		Assert.False(won.IsFinalDone());
		int finalist = won.NextOpponentIndex();
		Assert.Contains(finalist, new[] { 1, n });
		won.FightFinals(0, finalist, true, 0, 0);
		Assert.True(won.IsAllDone());
		Assert.Equal(1, won.PlayerRank());
		// Two KOs: the league KO of boxer 1 plus the one in the semi.
		Assert.Equal(2, won.GetStatInfos()[0].kos);

		// Losing the semi ends the finals at once; the player is the better semi loser.
		m.FightFinals(0, 2, false, 0, 1);
		Assert.True(m.IsFinalDone());
		Assert.True(m.IsAllDone());
		// Third place goes to the player as the better of the two semi losers.
		Assert.Equal(3, m.PlayerRank());
		var top = stats.Take(4).Select(s => s.name).OrderBy(s => s).ToList();
		stats = m.GetStatInfos();
		Assert.Equal(top, stats.Take(4).Select(s => s.name).OrderBy(s => s));
		Assert.Contains(Name(career, 2), stats.Take(2).Select(s => s.name));
		Assert.Equal(1, stats[Name(career, 2) == stats[0].name ? 0 : 1].kos);
		BoxingSqlite.GetInstance().Update(m);
		Assert.Equal(3, new CareerManager(BoxingSqlite.GetInstance().GetCareers()[0]).PlayerRank());

		m.Reset();
		BoxingSqlite.GetInstance().Update(m);
		var fresh = new CareerManager(BoxingSqlite.GetInstance().GetCareers()[0]);
		foreach (var manager in new[] { m, fresh }) {
			Assert.False(manager.IsMatchDone() || manager.IsFinalDone());
			Assert.Equal(1, manager.NextOpponentIndex());
			// Reset leaves no wins, losses, draws or KOs on any entry, in memory and in the saved
			// row alike.
			Assert.All(manager.GetStatInfos(), s => Assert.Equal(0, s.wins + s.losses + s.draws + s.kos));
			Assert.Equal(1, manager.PlayerRank());
		}
	}

	[Fact]
	public void LoopKeepsTheTableLevelAndAPlayerOutOfTheTopFourEndsIt()
	{
		var career = FreshCareer();
		var m = new CareerManager(career);
		int n = career.Boxers.Split(',').Length;
		for (int k = 1; k <= n; k++) {
			Assert.False(m.IsMatchDone());
			Assert.Equal(k, m.NextOpponentIndex());
			m.Fight(0, k, 2, 0, 1);
			m.LoopForPlayer(false);
			// LoopForPlayer plays the other boxers' fights of the round, so after round k every
			// entry has fought k or k+1 times.
			Assert.All(m.GetStatInfos(), s => Assert.InRange(s.wins + s.losses + s.draws, k, k + 1));
		}
		Assert.True(m.IsMatchDone());
		Assert.True(m.IsFinalDone());
		Assert.True(m.IsAllDone());
		// Losing every fight puts the player last of n+1 entries, outside the top four, so the
		// finals count as done without a fight.
		Assert.Equal(n + 1, m.PlayerRank());
	}

	[Fact]
	public void FinalsPairFirstWithFourthAndAdvanceTheWinners()
	{
		var f = new Finals();
		bool win = true;
		// onFight reports whether the first boxer wins; here only boxer 3 wins, and only while win
		// stays true.
		f.onFight += (player, opponent) => player == 3 && win;
		f.Next(new[] { 3 });
		Assert.Equal(3, f.players[0]);
		int other = f.players[1];
		Assert.Contains(other, new[] { 1, 2 });
		Assert.Equal(other, f.NextOpponent(3));
		// Boxer 0 is out after the first round, and a boxer with no fight left gets -1.
		Assert.Equal(-1, f.NextOpponent(0));
		Assert.False(f.IsDone());
		win = false;
		f.Next(new[] { 3 });
		// With win now false, 3 loses the final, leaving only the other pair's winner.
		Assert.True(f.IsDone());
		Assert.Equal(new[] { other }, f.players);
		Assert.Equal(-1, f.NextOpponent(other));
	}

	private static List<string> RunScene(string level)
	{
		var logs = new List<string>();
		World.Fresh(level);
		// Registered after the reset and before the load so the lines the scene logs as it starts
		// are kept.
		Application.RegisterLogCallback((text, trace, type) => logs.Add(text));
		Host.Load(level);
		return logs;
	}

	[Fact]
	public void CareerTestScenePromotesAndLoopsFightsUntilTheLeagueIsDone()
	{
		var logs = RunScene("CareerTest");
		Assert.Contains(logs, l => l.EndsWith("True2"));
		int n = BoxingSqlite.GetInstance().GetCareers()[0].Boxers.Split(',').Length;
		// n+1 presses: one per league fight and one more that finds the match done; each Step lets
		// the scene run a frame.
		for (int k = 0; k <= n; k++) {
			GUI.Press("Loop");
			Engine.Step();
		}
		// Each opponent from 1 to n is logged exactly once and in order.
		Assert.Equal(Enumerable.Range(1, n).Select(k => "opponentIndex:" + k), logs.Where(l => l.Contains("opponentIndex:")).Select(l => l.Substring(l.IndexOf("opponentIndex:"))));
		Assert.Contains(logs, l => l.EndsWith("playerIndex:0"));
		Assert.EndsWith("Match Done", logs.Last());
	}

	[Fact]
	public void FinalsTestSceneLogsTheBracket()
	{
		var logs = RunScene("FinalsTest");
		Assert.Contains(logs, l => l.EndsWith("finals:[0,3,1,2]"));
		Assert.Contains(logs, l => l.EndsWith("next opponent:1:2"));
		Assert.Contains(logs, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"finals:\[0,3,1,2\] -> \[[03],[12]\] -> \[\d\]$"));
		Assert.Equal(6, logs.Count(l => l.EndsWith(":-1")));
	}
}
