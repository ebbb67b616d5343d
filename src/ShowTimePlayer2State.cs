/*
 * Passes straight through: on activation it runs GameStart and deactivates at once, and a tap
 * while active does the same. GameStart puts player 1 in the relax action, moves player 2 to its
 * waiting position and posts the GameStart event.
 */
using UnityEngine;
using Jalrinor.FSM;
using Jalrinor.Fraework;

/// <summary>
/// Show time state.
/// </summary>
public class ShowTimePlayer2State : BoxingFSMState {

	public ShowTimePlayer2State()
	{
		
	}
	
	public override void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
	{
		base.OnActive(fsmManager, predecessor);

		GameStart();
		// Deactivates in the same call as activation, so the state never waits for input.
		OnInactive(fsmManager, null);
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
		if (active) {
			GameStart();
			OnInactive(fsmManager, null);
		}
	}
	
	private void GameStart()
	{
		GameObject player1 = GameObjectPool.GetInstance().Find("player1");
		GameObject player2 = GameObjectPool.GetInstance().Find("player2");
		
		BoxerAnimationHelper.DoAction(player1, BoxerUtils.Strategy.relax);
		// Player 1 is only animated and not moved; only player 2 is repositioned.
		player2.transform.position = GameManager.player2WaitingPosition;
		
		GameEvent.Post(GameEvent.GameEventType.GameStart);
	}
}
