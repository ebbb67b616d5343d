/*
 * Drives the rank-loop screen on the UI_Rank_Camera object. Taking over runs the base transition,
 * plays sound and executes SelectBoxerCareerLoop, while the other transitions only forward to the
 * base class. Its animation callbacks swap rankspanelnext and ranksdragpanelnext.
 */
using UnityEngine;
using Jalrinor.Cs;
public class SelectBoxerCareerLoopCharac : BoxingUIDominator {
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareerLoop;
	}

	public override string GoName ()
	{
		return "UI_Rank_Camera";
	}
	
	public override string PanelName ()
	{
		return "rankspanelnext";
	}
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		base.Usurp (epic, usurped, info);
			
		SoundManager.GetInstance().CheckAndPlay();
		Commander.GetInstance().Execute(new SelectBoxerCareerLoop());
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed (epic, suppresser, info);
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped (epic, usurper, info);
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress (epic, suppressed, info);
	}
	
	public override void OnShowState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
			
			
			// When the show finishes, the panel is activated and the drag panel deactivated; the
			// drag panel only comes back on at the Back state.
			goPool.Find(PanelName()).SetActiveRecursively(true);
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(false);
			break;
		case UICommandState.Back:
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(true);
			break;
		}
	}
	
	public override void OnHideState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
			goPool.Find("ranksdragpanelnext").SetActiveRecursively(false);
			break;
		case UICommandState.Back:
			// The panel itself is deactivated only at the Back state of the hide animation.
			goPool.Find(PanelName()).SetActiveRecursively(false);
			break;
		}
	}
}
