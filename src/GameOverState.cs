/*
 * Ends a bout by picking the winner from the referees' summed scores, with a knockout overriding
 * that result. Behind a fade to black it stages the winner and loser poses, the scoreboard text
 * and the camera. The result is posted as a GameOverResult event, either after six seconds or on
 * an earlier tap, and the state then deactivates itself.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.FSM;
using Jalrinor.Fraework;
using Jalrinor.Components;
using Jalrinor.Boxing.Utils.Res;

public class GameOverState : BoxingFSMState
{
	/// <summary>
	/// Index passed in as the state's info on activation. It is compared with BoxingGameInfo's
	/// indices to detect a knockout and is sent with the result event.
	/// </summary>
	public int playerIndex;
	
	public override void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
	{
		
		base.OnActive(fsmManager, predecessor);
		
		GameTimer.TimeScale(1);
		
		if (info != null) {
			// A null info keeps whatever playerIndex already held.
			playerIndex = (int)info;
		}
		
		//1: player 1 wins, 2: player 2 wins, 3: draw
		int result = 2;
		
		//判断输赢
		List<Referee> referees = RoundManager.GetInstance().Referees;
		int player1Total = 0;
		int player2Total = 0;
		// Each referee's totals for players 0 and 1 are summed; for example, referees scoring 10–9
		// and 9–10 give 19 against 19, which is a draw (3).
		for (int i = 0; i < referees.Count; i++) 
		{
			Referee r = referees[i];
			int rplayer1Total = r.GetTotal(0);
			int rplayer2Total = r.GetTotal(1);
			
			player1Total += rplayer1Total;
			player2Total += rplayer2Total;
		}
		
		// This chain always assigns result, so its initial value of 2 never survives.
		if (player1Total > player2Total) 
		{
			result = 1;
		}
		else if (player1Total < player2Total) 
		{
			result = 2;
		}
		else
		{
			result = 3;
		}
		
		//KO
		if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
			result = 1;
		} else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
			result = 2;
		}
		
		GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);
		BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
		{
			// The staging below only runs once the fade-in command reports Stop, so the
			// repositioning happens under the black screen.
			switch (state) {
			case UICommandState.Stop:
			{
				TapRecognizer tapRecognizer = ComponentHelper.Get<TapRecognizer>(gameObject);
				
				GameObject player1 = GameObjectPool.GetInstance().Find("player1");
				GameObject player2 = GameObjectPool.GetInstance().Find("player2");
				GameObject targetCamera = GameObjectPool.GetInstance().Find("showtime2_camera");
				
				// Neck bone of the boxer to frame; each case resets it to its winner, or to player
				// 1 on a draw.
				GameObject target = player1.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
				
				// Defaults set before the switch; every case then sets the positions for its
				// result, and a draw puts player 1 at the lose position.
				player1.transform.position = GameManager.winPosition;
				player2.transform.position = GameManager.losePosition;
				
				player1.transform.eulerAngles = Vector3.zero;
				player2.transform.eulerAngles = Vector3.zero;
				
				switch (result) 
				{
				case 1:
					BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.win);
					BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.failed);
					
					GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
					
					GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Str.WINNER;
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = player1.GetComponent<BoxerController>().boxerInfo.Name;
					
					target = player1.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
					
					player1.transform.position = GameManager.winPosition;
					player2.transform.position = GameManager.losePosition;
					
					// The win camera frames the winner now; after 3 seconds the playing camera is
					// moved to the lose camera on player 2, the loser, if the state is still active.
					targetCamera = GameObjectPool.GetInstance().Find("gameover_win_camera");
					Handler.GetInstance().HandleDelay((message) =>
					{
						if (active)
						{
							targetCamera = GameObjectPool.GetInstance().Find("gameover_lose_camera");
							GameObject cp = GameObjectPool.GetInstance().Find("playing_camera");
							LookAt la = cp.GetComponent<LookAt>();
							cp.transform.position = targetCamera.transform.position;
							cp.transform.rotation = targetCamera.transform.rotation;
							la.location = targetCamera;
							la.target = player2.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
							la.enabled = true;
						}
					}, 3);
					break;
				case 2:
					BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.failed);
					BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.win);
					
					GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
					
					GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Str.WINNER;
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = player2.GetComponent<BoxerController>().boxerInfo.Name;
					
					player1.transform.position = GameManager.losePosition;
					player2.transform.position = GameManager.winPosition;
					
					target = player2.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
					
					targetCamera = GameObjectPool.GetInstance().Find("gameover_win_camera");
					// Mirrors the player 1 win delay: after three seconds, if still active, the
					// playing camera moves to the lose camera aimed at player 1.
					Handler.GetInstance().HandleDelay((message) =>
					{
						if (active)
						{
							targetCamera = GameObjectPool.GetInstance().Find("gameover_lose_camera");
							GameObject cp = GameObjectPool.GetInstance().Find("playing_camera");
							LookAt la = cp.GetComponent<LookAt>();
							cp.transform.position = targetCamera.transform.position;
							cp.transform.rotation = targetCamera.transform.rotation;
							la.location = targetCamera;
							la.target = player1.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
							la.enabled = true;
						}
					}, 3);
					
					break;
				// A draw plays the failed pose for both boxers, sets no name in txt02 and frames
				// player 1 from the lose camera, with no later camera switch.
				case 3:
					BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.failed);
					BoxerAnimationHelper.DoAction(player2, BoxerUtils.Strategy.failed);
					
					GameObjectPool.GetInstance().Find("scoreboardpanel").active = true;
					
					GameObjectPool.GetInstance().Find("txt01").SetActiveRecursively(true);
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Str.DRAW;
					
					target = player1.transform.Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck").gameObject;
					
					player1.transform.position = GameManager.losePosition;
					player2.transform.position = GameManager.winPosition;
					
					targetCamera = GameObjectPool.GetInstance().Find("gameover_lose_camera");
					break;
				}
				
				//KO
				if (BoxingGameInfo.GetInstance().opponentIndex == playerIndex) {
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Str.WINNER_KO;
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = BoxingGameInfo.GetInstance().player1BoxerController.BoxerInfo.Name + "!";
				} else if (BoxingGameInfo.GetInstance().playerIndex == playerIndex) {
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt01").text = Str.WINNER_KO;
					GameObjectPool.GetInstance().FindComponent<UILabel>("txt02").text = BoxingGameInfo.GetInstance().player2BoxerController.BoxerInfo.Name + "!";
				}
				
				// Six seconds after the fade-in ends the result is posted, but only if the state
				// is still active.
				Handler.GetInstance().HandleDelay((message) =>
				{
					if (active)
					{
						GameOverResult();
						OnInactive(fsmManager, null);
					}
				}, 6);
				
				// Tracking and shake are switched off before the playing camera is placed at the
				// chosen camera's position and rotation and LookAt is aimed at the chosen neck
				// bone.
				GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
				GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
				
				GameObject nowCamera = GameObjectPool.GetInstance().Find("playing_camera");
				LookAt lookAt = nowCamera.GetComponent<LookAt>();
				nowCamera.transform.position = targetCamera.transform.position;
				nowCamera.transform.rotation = targetCamera.transform.rotation;
				lookAt.location = targetCamera;
				lookAt.target = target;
				lookAt.enabled = true;
				
				// The fade-out starts right after staging, and its Stop case does nothing.
				BoxingUIEpic.RunUICommand("black", "blackOut", (UICommandState fadeOutState) =>
				                          {
					switch (fadeOutState) {
					case UICommandState.Stop:
					{
						break;
					}
					}
				});
				
				SoundManager.GetInstance().PlayEffect("fx_winner_claim");
				
				break;
			}
			}
		});

	}
	
	public override void OnInactive(IFSMManager fsmManager, AbsFSMState successor)
	{
		base.OnInactive(fsmManager, successor);
	}
	
	public override void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor)
	{
		
	}

	public override void OnInactiveDone(IFSMManager fsmManager, AbsFSMState successor)
	{
		
	}
	
	public override void OnCreate() 
	{
		
	}

	public override void OnDestroy() 
	{
		
	}
	
	public void OnTap(TapGesture gesture)
	{
		// Lets a tap post the result before the six-second delay; the same active check gates both
		// paths.
		if (active) {
			GameOverResult();
			OnInactive(fsmManager, null);
		}
	}
	
	private void GameOverResult()
	{
		// Posted with playerIndex as its argument.
		GameEvent.Post(GameEvent.GameEventType.GameOverResult, playerIndex);
	}
}
