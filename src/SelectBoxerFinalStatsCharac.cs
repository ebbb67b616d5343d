/*
 * Drives the final stats screen. Taking over resets the time scale, plays sound, runs intro
 * animations for its name and championship panels, locks both RenderBoxer components, and shows
 * the stats with the selection camera. When quick play takes over, it starts a new match and keeps
 * the camera on; any other takeover hides the camera.
 */
using UnityEngine;
using Jalrinor.Cs;
public class SelectBoxerFinalStatsCharac : BoxingUIDominator {
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerFinalStats;
	}
	
	public override string GoName ()
	{
		return "finalstatspanel";
	}
	
	public override string PanelName ()
	{
		return "finalstatspanel";
	}
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// With no previous screen, the base transition is skipped; all later steps run either way.
		if (object.ReferenceEquals(usurped, null)) {
		}else{		
			base.Usurp (epic, usurped, info);
		}
			
		// A time scale of 1 makes Unity time run at normal speed for the animations that follow.
		Time.timeScale = 1;
		SoundManager.GetInstance().CheckAndPlay();
		BoxingUIEpic.RunUICommand("namepanel03","sb_name01In");
		BoxingUIEpic.RunUICommand("namepanel04","sb_name02In");
		BoxingUIEpic.RunUICommand("championshippanel05","sb_champion05In",(state)=>{});
		
		goPool.FindComponent<RenderBoxer>("RenderBoxer1").setLocked = true;
		goPool.FindComponent<RenderBoxer>("RenderBoxer2").setLocked = true;
		
		Commander.GetInstance().Execute(new FinalStatsShow(true));
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed (epic, suppresser, info);
		
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		
		Commander.GetInstance().Execute(new FinalStatsShow(false));
		// Here the base Usurped step is skipped and the panel fades out instead, while
		// SelectBoxerQuickPlayCharac handles the arrival from this screen.
		if (BoxingUIEpic.CharacterName.SelectBoxerQuickPlay.Equals(usurper.Name)) {
			Commander.GetInstance().Execute(new FinalStatsNewMatch());
			Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
			
			BoxingUIEpic.RunUICommand(PanelName(),"fadeOut");
		} else {
			
			base.Usurped (epic, usurper, info);
			
			Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
		}
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress (epic, suppressed, info);
		Commander.GetInstance().Execute(new FinalStatsShow(true));
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}
}
