using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// BoxingPlaying: the two boxers, the cameras the match states cut between, the match states with
/// their taps, the game manager and the rounds, the fight, round-stats, pause and score-board panels,
/// and the flames.
/// </summary>
public static class PlayingLevel
{
	public static void Build()
	{
		Host.Make("black", null, typeof(UIPanel)).SetActive(false);
		var player1 = Boxer("player1", new Vector3(-1, 0, 0));
		var player2 = Boxer("player2", new Vector3(1, 0, 0));
		Host.Make("Environment", null);
		Host.Make<Timer>("_TimerGame", null);

		// The cameras: the playing camera under its holder, and the anchors it is moved to.
		var holder = Host.Make<Tracer>("playing_camera_holder", null);
		holder.transform.position = new Vector3(0, 1.6f, -4);
		holder.target = player1.transform;
		var camera = Host.Make("playing_camera", holder.gameObject, typeof(Camera), typeof(LookAt), typeof(CameraShake));
		camera.GetComponent<LookAt>().enabled = false;
		Anchor("showtime2_camera", new Vector3(2, 1.5f, 2));
		Anchor("gameover_win_camera", new Vector3(0, 1.6f, 2));
		Anchor("gameover_lose_camera", new Vector3(1.5f, 1.6f, 3));
		Anchor("roundgirl_camera1", new Vector3(-3, 2, -3));
		Anchor("roundgirl_camera2", new Vector3(3, 2, -3));
		Anchor("roundgirl_camera3", new Vector3(0, 3, -5));

		// The match states, each tapped through its own recognizer.
		var gameOver = Host.Make("GameOverState", null, typeof(GameOverState), typeof(TapRecognizer)).GetComponent<GameOverState>();
		gameOver.playerIndex = -1;
		var roundRest = Host.Make("RoundRestState", null, typeof(RoundRestState), typeof(TapRecognizer)).GetComponent<RoundRestState>();
		var showTime = Host.Make("ShowTimePlayer2State", null, typeof(ShowTimePlayer2State), typeof(TapRecognizer)).GetComponent<ShowTimePlayer2State>();

		var manager = Host.Make<GameManager>("GameManager", null);
		manager.player1 = player1;
		manager.player2 = player2;
		manager.roundCamera = Anchor("round_camera", new Vector3(0, 1.6f, -4));
		manager.gameOverState = gameOver;
		manager.roundRestState = roundRest;
		manager.showTimePlayer2State = showTime;
		Host.Make<RoundManager>("RoundManager", null);

		// The UI: the panels the playing commands show, and the score board.
		var ui = Host.Make("_UI", null, typeof(BoxingUIEpic));
		var uiCamera = Host.Make<Camera>("ui_camera", ui);
		Host.Make("fightpanel", uiCamera.gameObject, typeof(UIPanel));
		var roundStats = Host.Make("roundstatspanel", uiCamera.gameObject, typeof(UIPanel));
		Host.Make<UILabel>("rest_continue", roundStats).text = "Tap to continue";
		roundStats.SetActive(false);
		Host.Make("pausepanel", uiCamera.gameObject, typeof(UIPanel)).SetActive(false);
		Host.Make("ratepanel", uiCamera.gameObject, typeof(UIPanel)).SetActive(false);
		ScoreBoard(uiCamera.gameObject, ui);

		var flames = Host.Make<FlameLoader>("FlameLoader", ui);
		flames.flame01Parent = Host.Make("flame01_parent", uiCamera.gameObject).transform;
		flames.flame02Parent = Host.Make("flame02_parent", uiCamera.gameObject).transform;
		flames.uiCamera = uiCamera;
	}

	private static BoxerController Boxer(string name, Vector3 position)
	{
		var boxer = Host.Make(name, null, typeof(BoxerController), typeof(InitializerBoxer), typeof(Animation), typeof(SkinnedMeshRenderer));
		boxer.transform.position = position;
		foreach (var strategy in System.Enum.GetNames(typeof(BoxerUtils.Strategy))) boxer.animation.AddClip(strategy);
		var bone = boxer;
		foreach (var part in "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck".Split('/')) bone = Host.Make(part, bone);
		return boxer.GetComponent<BoxerController>();
	}

	private static GameObject Anchor(string name, Vector3 position)
	{
		var anchor = Host.Make(name, null, typeof(Camera));
		anchor.GetComponent<Camera>().enabled = false;
		anchor.transform.position = position;
		return anchor;
	}

	/// <summary>
	/// The score board: the result titles and texts, each judge's name, boxers, totals and 12 round
	/// scores, the reward, and the Next button (btn100).
	/// </summary>
	private static void ScoreBoard(GameObject uiCamera, GameObject ui)
	{
		var panel = Host.Make("scoreboardpanel", uiCamera, typeof(UIPanel));
		var handler = Host.Make<UIHandlerScoreboard>("scoreboard", ui);
		Host.Make<UILabel>("txt01", panel).gameObject.SetActive(false);
		Host.Make<UILabel>("txt02", panel);
		// The titles lie outside the panel, which its command shows with all it holds.
		Host.Make("youwin_title", uiCamera, typeof(UISprite)).SetActive(false);
		Host.Make("youlose_title", uiCamera, typeof(UISprite)).SetActive(false);
		handler.winDecision = Host.Make<UILabel>("win_decision", panel);
		handler.winnerName = Host.Make<UILabel>("winner_name", panel);
		handler.rewardCoins = Host.Make<UILabel>("reward_coins", panel);
		handler.refereeNames = new List<UILabel>();
		handler.refereePlayer1Names = new List<UILabel>();
		handler.refereePlayer2Names = new List<UILabel>();
		handler.refereePlayer1Total = new List<UILabel>();
		handler.refereePlayer2Total = new List<UILabel>();
		var scores = new List<UILabel>[6];
		for (int i = 1; i <= 3; i++) {
			var card = Host.Make("referee" + i, panel);
			handler.refereeNames.Add(Host.Make<UILabel>("referee" + i + "_name", card));
			handler.refereePlayer1Names.Add(Host.Make<UILabel>("referee" + i + "_player1_name", card));
			handler.refereePlayer2Names.Add(Host.Make<UILabel>("referee" + i + "_player2_name", card));
			handler.refereePlayer1Total.Add(Host.Make<UILabel>("referee" + i + "_player1_total", card));
			handler.refereePlayer2Total.Add(Host.Make<UILabel>("referee" + i + "_player2_total", card));
			for (int p = 1; p <= 2; p++) {
				var labels = scores[(i - 1) * 2 + p - 1] = new List<UILabel>();
				for (int round = 1; round <= Referee.ROUND_COUNT; round++)
					labels.Add(Host.Make<UILabel>("referee" + i + "_player" + p + "_round" + round, card));
			}
		}
		handler.referee1Player1Score = scores[0];
		handler.referee1Player2Score = scores[1];
		handler.referee2Player1Score = scores[2];
		handler.referee2Player2Score = scores[3];
		handler.referee3Player1Score = scores[4];
		handler.referee3Player2Score = scores[5];
		Host.Button("btn100", panel, handler.gameObject);
		panel.SetActive(false);
	}
}

/// <summary>
/// AIGameManager: two boxers the AI game manager fills with the player and a random opponent.
/// </summary>
public static class AIGameLevel
{
	public static void Build()
	{
		var manager = Host.Make<AIGameManager>("AIGameManager", null);
		manager.player1 = Boxer("player1");
		manager.player2 = Boxer("player2");
	}

	private static BoxerController Boxer(string name)
	{
		return Host.Make(name, null, typeof(BoxerController), typeof(InitializerBoxer), typeof(SkinnedMeshRenderer)).GetComponent<BoxerController>();
	}
}
