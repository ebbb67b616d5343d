/*
 * Shows the end-of-fight scoreboard and moves the game on from it. A GameOverResult event drives
 * GameOver, which fills the referee and round score labels, decides win, loss or draw, credits
 * coins and logs analytics, keeping the outcome in the result and rewardCount fields. A later
 * button press reaches Next, which either passes final stats on for quick play or, in career mode,
 * reads result to record the fight and unlock content. Both paths fade to black and then load
 * BoxingSelectBoxer through BoxingLoading. Update and VideoCallBack credit rewardCount a second
 * time when the video callback fires.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Boxing;
using Jalrinor.Boxing.Achievements;
using Jalrinor.Boxing.Ui;
using Jalrinor.Boxing.Utils;
using Jalrinor.Cs;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Dev;
using Res = Jalrinor.Boxing.Utils.Res;

public class UIHandlerScoreboard : UIHandler 
{
	public UILabel winDecision;
	public UILabel winnerName;
	public UILabel rewardCoins;

	/// <summary>
	/// Indexed by referee position from RoundManager.Referees, so each of these lists needs at
	/// least as many entries as there are referees.
	/// </summary>
	public List<UILabel> refereeNames;
	public List<UILabel> refereePlayer1Names;
	public List<UILabel> refereePlayer2Names;
	public List<UILabel> refereePlayer1Total;
	public List<UILabel> refereePlayer2Total;
	/// <summary>
	/// Per-referee round labels, indexed by round from 0 up to Referee.ROUND_COUNT - 1.
	/// GetScoreLabel chooses among these six lists.
	/// </summary>
	public List<UILabel> referee1Player1Score;
	public List<UILabel> referee1Player2Score;
	public List<UILabel> referee2Player1Score;
	public List<UILabel> referee2Player2Score;
	public List<UILabel> referee3Player1Score;
	public List<UILabel> referee3Player2Score;

	/// <summary>
	/// Set in GameOver and read again by FlurryOver and VideoCallBack, so it holds the last fight's
	/// payout until the next GameOver.
	/// </summary>
	int rewardCount;

	protected override void Awake()
	{
		base.Awake();
		// Paired with the Unregister in OnDestroy, so a destroyed scoreboard stops getting game
		// events.
		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);

		Commander.GetInstance().Execute(new RateShow(false));
	}

	private void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
	}

	protected override bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
	{		
		bool isConsumed = false;

		// All three button names lead to the same Next call. Any other name returns false.
		switch (uiEvent.name) {
						case "btn100":
								Next ();
								isConsumed = true;
								break;
				case "btn_rate":
						Next();
						isConsumed = true;
						break;
				case "close_rate":
						Next();
						isConsumed = true;
						break;
        }

		return isConsumed;
	}

	private float lastNextTime;
	void Next()
	{
        Debug.Log("+++ Next");
        Adunion4Unity.Instance.HiddenVideoIcon();
        
		// Throttles scene changes to at most one every 10 seconds, so repeated presses cannot
		// start several loads. Because lastNextTime starts at 0, the first call passes only once
		// Time.time reaches 10. The ad icon and feature view are hidden whether or not the
		// throttle passes.
		if (Time.time - lastNextTime >= 10.0f) {
			lastNextTime = Time.time;

			BoxingPlayingSceneParam sceneParam = BoxingSceneParam.Get ("BoxingPlaying") as BoxingPlayingSceneParam;
			// Scene types other than QuickPlay and Career do nothing here.
			switch (sceneParam.sceneType) {
			case SceneType.QuickPlay:
				FinalStats ();
				break;
			case SceneType.Career:
				CareerNext ();
				break;
			default:
				break;
			}
		}		
		
		Platform.HideFeatureview();		
	}

	void FinalStats()
	{
		var sceneManager = SceneManager.GetInstance ();

		// Copies both boxers, the round stats and the referees into the BoxingSelectBoxer
		// parameters with sceneType FinalStats. The next scene is loaded only after the "blackIn"
		// fade reports FINISHED.
		BoxingSceneParam.Get ("BoxingPlaying", delegate(SceneParam sceneParam) {
			BoxingPlayingSceneParam boxingPlayingSceneParam = sceneParam as BoxingPlayingSceneParam;

			BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(SceneParam selectBoxerSceneParam) {
				BoxingSelectBoxerParam param = selectBoxerSceneParam as BoxingSelectBoxerParam;
				param.player1Info = boxingPlayingSceneParam.player1Info;
				param.player2Info = boxingPlayingSceneParam.player2Info;
				param.sceneType = SceneType.FinalStats;
				param.roundStats = RoundManager.GetInstance().FinalStats;
				param.referees = RoundManager.GetInstance().Referees;

				sceneManager.SetSceneParams("BoxingSelectBoxer", param);

				BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
					switch (state) {
					case UICommandState.FINISHED:
						sceneManager.LoadLevelAsync ("BoxingLoading", "BoxingSelectBoxer", this);
						break;
					default:
						break;
					}
				}); 
			});
		});
	}

	/// <summary>
	/// Relies on the result field that GameOver set: 1 win, 2 loss, 3 draw. Exceptions raised while
	/// this method runs are logged rather than rethrown.
	/// </summary>
	void CareerNext()
	{
        try {
				var sceneManager = SceneManager.GetInstance ();

				BoxingSceneParam.Get ("BoxingPlaying", delegate(SceneParam sceneParam) {
					BoxingPlayingSceneParam boxingPlayingSceneParam = sceneParam as BoxingPlayingSceneParam;

					BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(SceneParam selectBoxerSceneParam) {
						BoxingSelectBoxerParam param = selectBoxerSceneParam as BoxingSelectBoxerParam;
						param.career = boxingPlayingSceneParam.career;
						param.sceneType = SceneType.RankedList;

						CareerManager career = new CareerManager(boxingPlayingSceneParam.career);

						int playerIndex = career.PlayerIndex();
						int opponentIndex = career.NextOpponentIndex(boxingPlayingSceneParam.player2Info);
						// Each KO flag is 1 only when the fight's final result was that player's
						// knockout, otherwise 0.
						int player1Ko = (RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER1_KO) ? 1 : 0;
						int player2Ko = (RoundManager.GetInstance().finalResult == RoundStats.Result.PLAYER2_KO) ? 1 : 0;
						// Regular matches take the numeric result. Finals run only once the
						// matches are done, and they receive a win flag instead.
						if (!career.IsMatchDone()) {
							career.Fight(playerIndex, opponentIndex, result, player1Ko, player2Ko);
						} else if (!career.IsFinalDone()) {
							career.FightFinals(playerIndex, opponentIndex, result == 1, player1Ko, player2Ko);
						}

						career.LoopForPlayer(result == 1);

						// The career is saved before CheckCareer, which may change its State and
						// save it again.
						BoxingSqlite.GetInstance().Update(career);

						CheckCareer (career, result);

						sceneManager.SetSceneParams("BoxingSelectBoxer", param);

						BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
							switch (state) {
							case UICommandState.FINISHED:
								sceneManager.LoadLevelAsync ("BoxingLoading", "BoxingSelectBoxer", this);
								break;
							default:
								break;
							}
						}); 
					});
				});
		} catch (System.Exception e) {
			Log.E(e);
		}
	}

	void CheckCareer(CareerManager career, int result)
	{
		bool isAllDone = career.IsAllDone();
		bool isMatchDone = career.IsMatchDone();
		bool isFinalDone = career.IsFinalDone();
		int playerRank = career.PlayerRank();
		// A career win requires both that every stage is done and that this fight was won.
		if (isAllDone && (result == 1)) {	//Player win			
			career.career.State = CareerManager.CareerState.Win.ToString();
			// Defaults to index 1, which is what a career numbered 5 or any unlisted number keeps.
			// Career numbers 1 to 4 pick the career at the same index, and each case bumps its
			// matching achievement counter.
			Jalrinor.Excel.Json.Career nextCareer = BoxingSqlite.GetInstance().GetCareers()[1];				
			switch(career.career.No) {
                	case 1:
                    	nextCareer = BoxingSqlite.GetInstance().GetCareers()[1];
                    	BoxingAchievement.GetInstance().career1++;
                    	break;
                case 2:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[2];
                    BoxingAchievement.GetInstance().career2++;
                    break;
                case 3:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[3];
                    BoxingAchievement.GetInstance().career3++;
                    break;
                case 4:
                    nextCareer = BoxingSqlite.GetInstance().GetCareers()[4];
                    BoxingAchievement.GetInstance().career4++;
                    break;
                case 5:
                    BoxingAchievement.GetInstance().career5++;
                    break;
                default:
			        break;
			}
            // Only an Unavailable next career is moved to Available, so a career that is already
            // open or won keeps its state.
            if (nextCareer.State.Equals(CareerManager.CareerState.Unavailable.ToString()))
            {
                nextCareer.State = CareerManager.CareerState.Available.ToString();
                BoxingSqlite.GetInstance().Update(nextCareer);
            }

            BoxingSqlite.GetInstance().Update(career);

            // Unlocks the scene and the first boxer of the next career through
            // YxThreadHandler.Run. Boxers is split on commas and only the first entry is used, so
            // "a,b" unlocks "a". A missing scene or boxer is skipped.
            YxThreadHandler.GetInstance().Run<System.Object>(delegate()
            {
                Jalrinor.Excel.Json.Scene scene = BoxingSqlite.GetInstance().GetScene(nextCareer.Scene);
                if (scene != null)
                {
                    scene.Locked = false;
                    BoxingSqlite.GetInstance().Update(scene);
                }

                Jalrinor.Excel.Json.Boxer boxer = BoxingSqlite.GetInstance().GetBoxer(nextCareer.Boxers.Split(',')[0]);
                if (boxer != null)
                {
                    boxer.Locked = false;
                    BoxingSqlite.GetInstance().Update(boxer);
                }

                return null;
            });
		} else if (isMatchDone && (playerRank > 4)) {
			BoxingSqlite.GetInstance().Update(career);
		} else if (isAllDone) {
            BoxingSqlite.GetInstance().Update(career);
		}
		try { 
			// The bucks reward is paid whenever the career is fully done, win or not. Failures are
			// logged so the rest of the flow goes on.
			if(isAllDone) {
				int buckCount = UIRankListAdapter.GetCareerReward(career);
                BoxingSqlite.GetInstance().IncreaseBucks(buckCount);
			}
		} catch (System.Exception e) {
			Log.E(e);
		}
	}

	private void OnGameEvent(GameEvent gameEvent)
	{
		switch (gameEvent.eventType) {
		case GameEvent.GameEventType.GameOverResult:
			GameOver (gameEvent.playerIndex);
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// 1 win, 2 loss, 3 draw. It is kept after GameOver so that CareerNext and CheckCareer can read
	/// it on the later Next press.
	/// </summary>
	private int result;
	void GameOver(int playerIndex)
	{
		// Hides the fight UI and shows the scoreboard before the labels are filled.
		Commander.GetInstance().Execute(new PlayingFight(false, true));
		Commander.GetInstance().Execute(new PlayingScoreBoard(true, true));

		List<Referee> referees = RoundManager.GetInstance().Referees;
		int total1 = 0;
		int total2 = 0;
		// Adds up each referee's totals across all referees to make the score decision. For
		// example, referees at 10-9, 9-10 and 10-9 give 29 to 28, a win on points.
		for (int i = 0; i < referees.Count; i ++) {
			Referee referee = referees[i];
			int refereeTotal1 = referee.GetTotal(0);
			int refereeTotal2 = referee.GetTotal(1);
			total1 += refereeTotal1;
			total2 += refereeTotal2;
			refereeNames[i].text = referee.GetName();
			refereePlayer1Names[i].text = referee.GetPlayerName(0);
			refereePlayer2Names[i].text = referee.GetPlayerName(1);

			SetScore(refereeTotal1, refereeTotal2, refereePlayer1Total[i], refereePlayer2Total[i]);

			for (int j = 0; j < Referee.ROUND_COUNT; j ++) {
				int player1Score = referee.GetScore(0, j);
				int player2Score = referee.GetScore(1, j);

				UILabel player1Label = GetScoreLabel(i, 0, j);
				UILabel player2Label = GetScoreLabel(i, 1, j);
				SetScore(player1Score, player2Score, player1Label, player2Label);
			}
		}

		string resultType = string.Empty;
		// The event's playerIndex marks the knocked-out side. A match with the opponent index is a
		// KO win and a match with the player index is a KO loss. Only when neither matches are the
		// summed scores compared, with equal totals giving a draw.
		if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
			result = 1;
			resultType = "WinKO";
		} else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
			result = 2;
			resultType = "LoseKO";
		} else if (total1 > total2) {
			result = 1;
			resultType = "WinScore";
		} else if (total1 < total2) {
			result = 2;
			resultType = "LoseScore";
		} else {
			result = 3;
			resultType = "Draw";
		}

		BoxingSceneParam.Get ("BoxingPlaying", delegate(SceneParam sceneParam) {
			BoxingPlayingSceneParam boxingPlayingSceneParam = sceneParam as BoxingPlayingSceneParam;
			BoxerInfo opponentInfo = boxingPlayingSceneParam.player2Info;
			// A draw sets no winner name and shows the lose title. Only a win unlocks the
			// opponent's boxer, through YxThreadHandler.Run.
			switch (result) {
			case 1:
				winDecision.text = Res.Str.WINNER;
				winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
				GameObjectPool.GetInstance().Find("youwin_title").SetActiveRecursively(true);
				BoxingUIEpic.RunUICommand("youwin_title", "pl_fightIn");
					YxThreadHandler.GetInstance().Run<System.Object>(delegate() {
						opponentInfo.boxer.Locked = false;
						BoxingSqlite.GetInstance().Update(opponentInfo.boxer);
						return null;
					});
				break;
			case 2:
				winDecision.text = Res.Str.WINNER;
				winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
				GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
				BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
				break;
			case 3:
				winDecision.text = Res.Str.DRAW;		
				GameObjectPool.GetInstance().Find("youlose_title").SetActiveRecursively(true);
				BoxingUIEpic.RunUICommand("youlose_title", "pl_fightIn");
				break;
			default:
				break;
			}

			// Runs after the switch so that a knockout overwrites the decision text with WINNER_KO
			// and sets the winner name again.
			if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
				winDecision.text = Res.Str.WINNER_KO;
				winnerName.text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name;
			} else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
				winDecision.text = Res.Str.WINNER_KO;
				winnerName.text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name;
			}
		});

				Platform.ShowFeatureviewRect(Platform.LAND_TOP_RIGHT);

		// A win pays the opponent's full AwardCoins. A loss or a draw pays that amount times
		// PrizeCoefLose, truncated, so 200 coins at 0.3 pays 60.
		switch (result) {
			case 1:
					rewardCount = BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins;
						break;
				case 2:
						rewardCount = (int) (BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
						break;
				case 3:
						rewardCount = (int) (BoxingGameInfo.GetInstance().player2BoxerController.boxerInfo.boxer.AwardCoins * GlobalHelper.PrizeCoefLose);
						break;
			}

		// Scales by coefPlayReward and truncates toward zero. Example: 100 coins with a factor of
		// 2.5 pays 250, with 0.5 pays 50.
		rewardCount = (int) (rewardCount * BoxingPref.GetInstance().coefPlayReward);

		rewardCoins.text = string.Empty + rewardCount;

		// The same amount is credited to coins, added to the free-coins achievement and passed to
		// the analytics logger.
		BoxingSqlite.GetInstance().IncreaseCoins(rewardCount);
		BoxingAchievement.GetInstance().freeCoins += rewardCount;
		FlurryOver(result, resultType, rewardCount);
		BoxingMem.GetInstance().playTimes += 1;
		Platform.ShowAds();
        Debug.Log("+++ GameOver");
    }

	void FlurryOver(int result, string resultType, int reward) {
		var sceneParam = GameManager.GetInstance().SceneParam;
		// Career and CareerLoop share one branch and log under "Career". Every other scene type
		// logs under "QuickFight" or "QuickPlay".
		switch (sceneParam.sceneType) {
		case SceneType.Career:
		case SceneType.CareerLoop:
			int careerIndex = FlurryLoggerUtils.GetInstance().CareerIndex();
			switch (result) {
			case 1:
				// The first-win event is sent once per career index, which is then marked so later
				// wins skip it.
				if(!FlurryLoggerUtils.GetInstance().GetCareerWin(careerIndex)) {
					FlurryLogger.Career_Win_First(careerIndex);
					FlurryLoggerUtils.GetInstance().SetCareerWin(careerIndex);
				}
				break;
			case 2:
				FlurryLogger.Career_Fight_Failed(careerIndex);
				break;
			case 3:
				FlurryLogger.Career_Fight_Failed(careerIndex);
				break;
			default:
				break;
			}
			// Logs the rewardCount field, not the reward argument. The two are equal when
			// called from GameOver.
			FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "Career");
			switch (result) {
			case 1:
				FlurryLogger.All_Fight_Win("Career", sceneParam.player2Info.boxer.UID, resultType);
				break;
			case 2:
				FlurryLogger.All_Fight_Failed("Career", sceneParam.player2Info.boxer.UID, resultType);
				break;
			case 3:
				FlurryLogger.All_Fight_Failed("Career", sceneParam.player2Info.boxer.UID, resultType);
				break;
			default:
				break;
			}
			break;
		default:
			FlurryLoggerUtils.GetInstance().Out("Coins", rewardCount, "QuickFight");
			switch (result) {
			case 1:
				FlurryLogger.All_Fight_Win("QuickPlay", sceneParam.player2Info.boxer.UID, resultType);
				break;
			case 2:
				FlurryLogger.All_Fight_Failed("QuickPlay", sceneParam.player2Info.boxer.UID, resultType);
				break;
			case 3:
				FlurryLogger.All_Fight_Failed("QuickPlay", sceneParam.player2Info.boxer.UID, resultType);
				break;
			default:
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Maps referee index 0 to 2 and player 0 or otherwise to one of the six round lists. Any
	/// referee index outside 0 to 2 leaves playerScore null, so the final indexing throws.
	/// </summary>
	private UILabel GetScoreLabel(int refereeIndex, int playerIndex, int roundIndex)
	{
		List<UILabel> playerScore = null;
		switch (refereeIndex) {
		case 0:
			if(playerIndex ==0)
			{
				playerScore = referee1Player1Score;
			}else
			{
				playerScore = referee1Player2Score;
			}
			break;
		case 1:
				if (playerIndex == 0) {
						playerScore = referee2Player1Score;
				} else {
						playerScore = referee2Player2Score;
				}
				break;
		case 2:
				if (playerIndex == 0) {
						playerScore = referee3Player1Score;
				} else {
						playerScore = referee3Player2Score;
				}
				break;
		default:
			break;
		}
		return playerScore[roundIndex];
	}

	private Color red = Color.red;
	private Color green = Color.green;
	private Color grey = Color.grey;
	
	/// <summary>
	/// Colours the higher score green and the lower red. Two zeros are both grey, as in 0-0 for an
	/// unscored round, while any other tie, such as 9-9, makes both red.
	/// </summary>
	void SetScore(int player1Score, int player2Score, UILabel player1Label, UILabel player2Label)
	{
		player1Label.text = player1Score.ToString();
		player2Label.text = player2Score.ToString();
		if (player1Score > player2Score) {
			player1Label.color = green;
			player2Label.color = red;
		} else if (player1Score < player2Score) {
			player2Label.color = green;
			player1Label.color = red;
		} else if(player1Score == 0 && player2Score ==0)
			{
				player2Label.color = grey;
				player1Label.color = grey;
		} else{
					player1Label.color = red;
					player2Label.color = red;
			}
	}

	private static Dictionary<string, int> ws;

    
    public void Update()
    {
        // Checked every frame. Once the video icon area is hit, the ad is shown and VideoCallBack
        // is registered as its callback.
        if (Adunion4Unity.Instance.CheckInVideoIconArea())
        {
            Adunion4Unity.Instance.ShowVideoAd(BoxingRateManager.GetInstance().m_VideoBtnName);
            AdVedioCallBack.Instance.SetCallback(VideoCallBack);
        }
    }
    
    public void VideoCallBack()
    {
        Adunion4Unity.Instance.HiddenVideoIcon();
        // Credits coins equal to this fight's rewardCount a second time and shows the reward
        // dialog with that amount.
        BoxingSqlite.GetInstance().IncreaseCoins(rewardCount);
        Adunion4Unity.Instance.ShowVideoRewardDlg(rewardCount);
    }
    
    
	}
