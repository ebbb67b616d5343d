/*
 * Drives the rank screen on UI_Rank_Camera. Taking over resets the time scale and fades in
 * ranksdragpanel, running SelectBoxerRankShow at its Back state. Being covered fades that panel
 * out, and regaining control fades it back in with the selection camera on.
 */
using UnityEngine;
using Jalrinor.Cs;
public class SelectBoxerRankCharac : BoxingUIDominator {
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerRank;
	}

	public override string GoName ()
	{
		return "UI_Rank_Camera";
	}
	
	public override string PanelName ()
	{
		return "rankspanel";
	}
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		base.Usurp (epic, usurped, info);
		
		Time.timeScale = 1;
		
		// Only this first fade-in has a callback; the fade-in in Suppress passes none, so
		// SelectBoxerRankShow does not run again on return.
		BoxingUIEpic.RunUICommand("ranksdragpanel","fadeIn",(state)=>{
			switch(state){
			case UICommandState.Back :
				Commander.GetInstance().Execute(new SelectBoxerRankShow(true)); 
				break;
			}
		});
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed (epic, suppresser, info);
		
		BoxingUIEpic.RunUICommand("ranksdragpanel","fadeOut");
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped (epic, usurper, info);
		// SelectBoxerCareerCharac keeps the camera on when this screen takes over, so the camera
		// is turned off here when another screen covers the rank screen.
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
		BoxingUIEpic.RunUICommand("ranksdragpanel","fadeOut");
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress (epic, suppressed, info);
		
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
		
		BoxingUIEpic.RunUICommand("ranksdragpanel","fadeIn");
	}
	
	public override void OnShowState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
		 	goPool.Find("rankspanel").SetActiveRecursively(true); 
			break;
		case UICommandState.Back:
			break;
		}
	}
	
	public override void OnHideState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
			break;
		case UICommandState.Back:
			goPool.Find("rankspanel").SetActiveRecursively(false);
			break;
		}
	}
}
