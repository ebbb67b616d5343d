/*
 * Drives the career boxer selection screen through the UI_SelecBoxer_Camera object and
 * selectboxerpanel. Every takeover runs SelectBoxerCareer and turns the selection camera on.
 * Leaving hides the career view, and the camera stays on only when the rank screen is the one
 * taking over or handing control back. The animation callbacks activate the panel after a show
 * finishes and deactivate it at a hide's Back state.
 */
using UnityEngine;
using Jalrinor.Cs;

public class SelectBoxerCareerCharac : BoxingUIDominator
{
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerCareer;
	}
	
	public override string GoName ()
	{
		return "UI_SelecBoxer_Camera";
	}
	
	public override string PanelName ()
	{
		return "selectboxerpanel";
	}
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		// With no previous screen, the intro animations run here in place of the base transition.
		if (object.ReferenceEquals(usurped, null)) {
			SoundManager.GetInstance().CheckAndPlay();
			BoxingUIEpic.RunUICommand("namepanel01","sb_name01In");
			BoxingUIEpic.RunUICommand("namepanel02","sb_name02In");
			BoxingUIEpic.RunUICommand("championshippanel02","sb_champion02In",(state)=>{});
			BoxingUIEpic.RunUICommand("championshippanel03","sb_champion03In");
		} else {
			base.Usurp (epic, usurped, info);
		}
		
		Commander.GetInstance().Execute(new SelectBoxerCareer());
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed (epic, suppresser, info);
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped (epic, usurper, info);
		Commander.GetInstance().Execute(new SelectBoxerCareerShow(false));
		// The camera is left on for SelectBoxerRank, and Suppress below mirrors this when the rank
		// screen hands control back.
		if (!usurper.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank)) {
			Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
		}
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress (epic, suppressed, info);
		if (!suppressed.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank)) {
			Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
		}
	}
	
	public override void OnShowState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
			
			// The panel is activated half a second after the show animation finishes.
			Handler.GetInstance().HandleDelay((Handler.Message message) => {
				goPool.Find(PanelName()).SetActiveRecursively(true);
			},0.5f);
			break;
		case UICommandState.Back:
			
			Commander.GetInstance().Execute(new SelectBoxerCareerShow(true));
			break;
		}
	}
	
	public override void OnHideState (UICommandState state)
	{
		switch(state){
		case UICommandState.Finish:
			Commander.GetInstance().Execute(new SelectBoxerCareerShow(false));
			break;
		case UICommandState.Back:
			goPool.Find(PanelName()).SetActiveRecursively(false);
			break;
		}
	}
}
