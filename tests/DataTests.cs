/*
 * Checks what the game keeps between runs: the boxing.db tables through BoxingSqlite, settings
 * through BoxingPref over PlayerPrefs, and the defaults and prefab lists of the scene parameter
 * objects. Each fact starts from World.Fresh, which gives a new directory and level, and most
 * close the connection at the end so the next fact opens the file again. Values are read back
 * after CloseConnection or Host.Setup, so what is checked is what was written, not what an open
 * object held.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using UnityEngine;
using Xunit;

public class DataTests
{
	/// <summary>
	/// Looked up on every use, so it follows the instance through each CloseConnection and
	/// re-setup.
	/// </summary>
	private static BoxingSqlite Db { get { return BoxingSqlite.GetInstance(); } }

	[Fact]
	public void FreshDatabaseIsBuiltAndUpdatesSurviveReopening()
	{
		var dir = World.Fresh("BoxingMainMenu");
		Assert.True(File.Exists(dir + "/boxing.db"));
		var infos = Db.GetBoxerInfosWithPlayer();
		// The player's row comes first, as a Player, followed by every Boxer row in table order.
		Assert.Equal("Player", infos[0].boxer.UID);
		Assert.IsType<Player>(infos[0].boxer);
		Assert.Equal(Db.SelectAll<Boxer>().Select(b => b.UID), infos.Skip(1).Select(i => i.boxer.UID));
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, Db.GetCareers().Select(c => c.No));

		var boxer = Db.GetBoxer("Boxer_7");
		Assert.True(boxer.Locked);
		boxer.Locked = false;
		boxer.Power = 99;
		Db.Update(boxer);
		int coins = Db.SelectAll<Remaining>().First(r => r.UID == "Coins").Count;
		Db.IncreaseCoins(250);

		// The calls after closing still work, so the values checked below were read back from the
		// file.
		Db.CloseConnection();
		boxer = Db.GetBoxer("Boxer_7");
		Assert.False(boxer.Locked);
		Assert.Equal(99, boxer.Power);
		Assert.Equal(coins + 250, Db.SelectAll<Remaining>().First(r => r.UID == "Coins").Count);
		// An unknown UID yields null rather than an exception.
		Assert.Null(Db.GetBoxer("Boxer_100000"));

		// A file with no tables, as a scene that opened it first leaves, is built at the start.
		Db.CloseConnection();
		// Truncating the file to zero bytes leaves a database with no tables; setup builds them
		// again and the five careers return.
		File.WriteAllBytes(dir + "/boxing.db", new byte[0]);
		Host.Setup(dir, "BoxingMainMenu");
		Assert.Equal(5, Db.GetCareers().Count);
		Db.CloseConnection();
	}

	[Fact]
	public void SqliteTestSceneRenamesTheBoxersInOneTransaction()
	{
		World.Fresh("SqliteTest");
		Host.Load("SqliteTest");
		var names = Db.SelectAll<Boxer>().Select(b => b.Name).ToList();
		Assert.NotEmpty(names);
		// The scene renames every Boxer row to "123" but leaves the player's row as it was.
		Assert.All(names, n => Assert.Equal("123", n));
		Assert.NotEqual("123", Db.GetPlayerInfo().Name);
		Db.CloseConnection();
	}

	[Fact]
	public void PrefsKeepTheirKeysAndDefaultsAcrossInstancesAndRestart()
	{
		var dir = World.Fresh("BoxingMainMenu");
		var pref = new BoxingPref();
		// Defaults: three rounds of 60 seconds, music on, energy off, no gym time and a reward
		// coefficient of 1.
		Assert.Equal(new object[] { 3, 60f, true, false, 0L, 1.0f }, new object[] { pref.roundCount, pref.roundTime, pref.musicOn, pref.energyOn, pref.gymTime, pref.coefPlayReward });
		pref.roundCount = 5;
		pref.roundTime = 120f;
		pref.musicOn = false;
		pref.energyOn = true;
		pref.gymTime = 12345678901234L;
		// A second instance sees the new values at once, so every set writes straight to
		// PlayerPrefs.
		var again = new BoxingPref();
		Assert.Equal(new object[] { 5, 120f, false, true, 12345678901234L }, new object[] { again.roundCount, again.roundTime, again.musicOn, again.energyOn, again.gymTime });
		// Bools are stored as 0 or 1 under pref_bool_ keys, and the long as a string, since
		// PlayerPrefs holds only ints, floats and strings.
		Assert.Equal(0, PlayerPrefs.GetInt("pref_bool_music"));
		Assert.Equal(1, PlayerPrefs.GetInt("pref_bool_energy"));
		Assert.Equal("12345678901234", PlayerPrefs.GetString("gymTime"));
		// A setting never written leaves no key, so its default comes from code, as soundOn shows
		// after the restart.
		Assert.False(PlayerPrefs.HasKey("pref_bool_sound"));

		Host.Setup(dir, "BoxingMainMenu");
		var restarted = BoxingPref.GetInstance();
		Assert.Equal(5, restarted.roundCount);
		Assert.Equal(120f, restarted.roundTime);
		Assert.False(restarted.musicOn);
		Assert.True(restarted.soundOn);
	}

	[Fact]
	public void DecreaseEnergyStampsOnlyWhenLeavingAFullBarAndStopsAtZero()
	{
		World.Fresh("BoxingMainMenu");
		var pref = BoxingPref.GetInstance();
		long before = GymAdapter.UnixTimeNow();
		// From a full bar of 5 the first decrease leaves 4 and stamps energyTime with the current
		// Unix time.
		Assert.True(BoxingPref.DecreaseEnergy());
		Assert.Equal(4, pref.energyCurrent);
		Assert.InRange(pref.energyTime, before, GymAdapter.UnixTimeNow());
		// A marker value shows that the next decrease, not leaving a full bar, keeps the stamp.
		pref.energyTime = 7;
		Assert.True(BoxingPref.DecreaseEnergy());
		Assert.Equal(3, pref.energyCurrent);
		Assert.Equal(7L, pref.energyTime);
		pref.energyCurrent = 0;
		// At zero the call refuses and changes neither the count nor the stamp.
		Assert.False(BoxingPref.DecreaseEnergy());
		Assert.Equal(0, pref.energyCurrent);
		Assert.Equal(7L, pref.energyTime);
	}

	[Fact]
	public void InstalledDayCountsFromTheInstallDateAndFailsOnABadOne()
	{
		World.Fresh("BoxingMainMenu");
		Assert.Equal(1, BoxingPref.InstalledDay());
		PlayerPrefs.SetString("installed_time", DateTime.UtcNow.AddDays(-3).ToString("yyyy-M-d", CultureInfo.InvariantCulture));
		// Days count from 1: the install day itself is day 1, so a date three days back, in
		// yyyy-M-d form, gives 4.
		Assert.Equal(4, BoxingPref.InstalledDay());
		PlayerPrefs.SetString("installed_time", "2020-x-01");
		// A month that is not a number, or a date with one part missing, gives -1.
		Assert.Equal(-1, BoxingPref.InstalledDay());
		PlayerPrefs.SetString("installed_time", "2020-01");
		Assert.Equal(-1, BoxingPref.InstalledDay());
	}

	[Fact]
	public void SceneParamsGetTheDebugDefaultsOnceInBothForms()
	{
		World.Fresh("BoxingMainMenu");
		var playing = (BoxingPlayingSceneParam)BoxingSceneParam.Get("BoxingPlaying");
		// The first Get builds the debug defaults and later calls return that same object.
		Assert.Same(playing, BoxingSceneParam.Get("BoxingPlaying"));
		Assert.Equal(SceneType.QuickPlay, playing.sceneType);
		Assert.Equal(Db.GetScenes()[1].UID, playing.scene.UID);
		Assert.Equal(new[] { "Player", "Opponent" }, new[] { playing.player1Info.boxer.UID, playing.player2Info.boxer.UID });
		// The default player is given every Props row.
		Assert.Equal(Db.SelectAll<Props>().Count, playing.player1Info.props.Count);
		Assert.Equal(SceneType.MainMenu, ((BoxingMainMenuParam)BoxingSceneParam.Get("BoxingMainMenu")).sceneType);
		Assert.Equal(SceneType.Gym, ((BoxingBoxerSceneParam)BoxingSceneParam.Get("BoxingBoxer")).sceneType);
		Assert.Equal(GymExercise.ExerciseType.Squat, ((BoxingGymSceneParam)BoxingSceneParam.Get("BoxingGym")).exerciseType);
		Assert.Null(BoxingSceneParam.Get("NoSuchLevel"));

		SceneParam got = null;
		// The callback form hands back the same cached object once the host has run a little.
		BoxingSceneParam.Get("BoxingSelectBoxer", p => got = p);
		Host.Run(0.2f);
		var select = (BoxingSelectBoxerParam)got;
		Assert.Same(select, BoxingSceneParam.Get("BoxingSelectBoxer"));
		Assert.Equal(SceneType.QuickPlay, select.sceneType);
		Assert.Equal("Career_1", select.career.UID);
		Assert.Equal(1, select.gameResults.gameResult);
		Assert.Equal(new[] { 80, 50 }, select.roundStats.playerStats.Select(s => s.landed));
		Db.CloseConnection();
	}

	[Fact]
	public void PrefabsToLoadFollowTheRingAndTheDevice()
	{
		World.Fresh("BoxingMainMenu");
		var ring = Db.GetScenes()[0];
		var param = new BoxingPlayingSceneParam { sceneType = SceneType.QuickPlay, scene = ring, career = Db.GetCareers()[2] };
		// With 4096 MB the high model and the viewers load; with 512 MB only the low model does.
		SystemInfo.systemMemorySize = 4096;
		var high = param.GetPrefabsToLoad();
		Assert.Equal(new[] { "Prefabs/Scene/Auditorium/" + ring.Path + "_high", "Prefabs/Scene/Auditorium/viewers" }, high.Select(p => p.path));
		Assert.All(high, p => Assert.Equal("Environment", p.parentName));
		SystemInfo.systemMemorySize = 512;
		Assert.Equal(new[] { "Prefabs/Scene/Auditorium/" + ring.Path + "_low" }, param.GetPrefabsToLoad().Select(p => p.path));

		// CareerPlay takes the ring from the career's own scene and writes it into param.scene.
		param.sceneType = SceneType.CareerPlay;
		var careerRing = Db.GetScene(param.career.Scene);
		Assert.NotEqual(ring.Path, careerRing.Path);
		Assert.Equal(new[] { "Prefabs/Scene/Auditorium/" + careerRing.Path + "_low" }, param.GetPrefabsToLoad().Select(p => p.path));
		Assert.Equal(careerRing.UID, param.scene.UID);
		SystemInfo.systemMemorySize = 2048;
		// 2048 MB already counts as enough memory for the two-prefab list.
		Assert.Equal(2, param.GetPrefabsToLoad().Length);
		Db.CloseConnection();
	}
}
