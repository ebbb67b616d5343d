/*
 * Drives the scene select screen and its sceneItemPanel. Taking over with no previous screen plays
 * sound and runs SelectScene; otherwise it runs the base transition and hides three popups.
 * Transitions to and from quick play use the imOut and imIn animations with this class's callbacks
 * instead of the base transitions, matching the same handling in SelectBoxerQuickPlayCharac.
 */
using UnityEngine;
using Jalrinor.Cs;
public class SelectSceneCharac : BoxingUIDominator
{
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectScene;
	}
	
	public override string GoName ()
	{
		return "UI_SelecScene_Camera";
	}
	
	public override string PanelName ()
	{
		return "selectringpanel";
	}
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
	
		if (object.ReferenceEquals(usurped, null)) {
			SoundManager.GetInstance().CheckAndPlay();
			Commander.GetInstance().Execute(new SelectScene());
		} else {
			base.Usurp (epic, usurped, info);
			UISwitcher switcher = UISwitcher.GetInstance();
			switcher.HidePopup("championshippanel01");
			switcher.HidePopup("lock01");
			switcher.HidePopup("lock02");
		}
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		base.Suppressed (epic, suppresser, info);
		BoxingUIEpic.RunUICommand("sceneItemPanel","fadeOut");
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		if (usurper.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay)) {
			
			// Both panels use OnHideState, so each of the two animations deactivates the main
			// panel when it reaches Back.
			BoxingUIEpic.RunUICommand(PanelName(),"imOut",OnHideState);
			BoxingUIEpic.RunUICommand("sceneItemPanel","imOut",OnHideState);	
		}else{
			base.Usurped (epic, usurper, info);
			BoxingUIEpic.RunUICommand("sceneItemPanel","fadeOut");
		}		
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		
		if (suppressed.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay)) {
		
			BoxingUIEpic.RunUICommand(PanelName(),"imIn",OnShowState);
			BoxingUIEpic.RunUICommand("sceneItemPanel","imIn",OnShowState);	
		}else{
			base.Suppress (epic, suppressed, info);
			BoxingUIEpic.RunUICommand("sceneItemPanel","fadeIn");
		}
		
		// Whichever screen hands control back, the SceneAdapter is reset and the same three popups
		// are hidden.
		goPool.FindComponent<SceneAdapter>("Scene").Reset();
		UISwitcher switcher = UISwitcher.GetInstance();
		switcher.HidePopup("championshippanel01");
		switcher.HidePopup("lock01");
		switcher.HidePopup("lock02");
	}
	
	public override void OnShowState (UICommandState state)
	{
		switch(state){
			case UICommandState.Finish:
			goPool.Find(PanelName()).SetActiveRecursively(true);
				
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
			// Both imOut callbacks land here, so the panel is deactivated once for each animation
			// that reaches Back.
			goPool.Find(PanelName()).SetActiveRecursively(false);
			break;
		}
	}
}
