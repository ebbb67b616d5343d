/*
 * Drives the quick play boxer selection screen, which shares its camera object and panel with the
 * career selection screen, and whose predecessor is fixed to the scene select screen. How it takes
 * over depends on the previous screen. From scene select it slides in and runs SelectScenePlay;
 * from final stats it replays the camera, fades in and picks the next opponent; otherwise it uses
 * the base transition. The name and championship intro animations and the camera show follow in
 * every case.
 */
using UnityEngine;
using System.Collections.Generic;
using Jalrinor.Cs;

public class SelectBoxerQuickPlayCharac : BoxingUIDominator {
	
	/// <summary>
	/// The setter ignores its value, so going back always leads to the scene select screen.
	/// </summary>
	public override AbsUIDominator Predecessor {
		get {
			return BoxingUIEpic.GetInstance().FindDominator(BoxingUIEpic.CharacterName.SelectScene);
		}
		set {}
	}
	
	public override string KeyName ()
	{
		return BoxingUIEpic.CharacterName.SelectBoxerQuickPlay;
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
		if (usurped.Name.Equals(BoxingUIEpic.CharacterName.SelectScene)) {
			BoxingUIEpic.RunUICommand(PanelName(),"imIn",OnShowState);
			Commander.GetInstance().Execute(new SelectScenePlay());	
		}else if(usurped.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerFinalStats)) {
			BoxingUIEpic.RunUICommand(GoName(),"repeatIn",OnShowState);
			BoxingUIEpic.RunUICommand(PanelName(),"fadeIn",OnShowState);
			
			BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			//player
			Commander.GetInstance().Execute(new Player1Current(param.player1Info));
			
			//opponent
			BoxerInfo nextBoxerInfo = param.player2Info;
			List<BoxerInfo> infos = BoxingSqlite.GetInstance().GetBoxerInfosWithPlayer();
			// Picks the boxer after the last opponent in the list, clamped to the last entry. With
			// 5 boxers and the opponent at index 2 it picks index 3; at index 4 it stays at 4. If
			// the UID is not found, the last opponent is kept.
			for(int i = 0; i < infos.Count; i++) {
				if(infos[i].boxer.UID.Equals(param.player2Info.boxer.UID)){
					nextBoxerInfo = infos[Mathf.Min(i+1,infos.Count-1)];
					break;
				}
			}
			Commander.GetInstance().Execute(new Player2Current(nextBoxerInfo));
			
		}else {
			base.Usurp (epic, usurped, info);
		}
		BoxingUIEpic.RunUICommand("namepanel01","sb_name01In");
		BoxingUIEpic.RunUICommand("namepanel02","sb_name02In");
		BoxingUIEpic.RunUICommand("championshippanel02","sb_champion02In",(state)=>{});
		BoxingUIEpic.RunUICommand("championshippanel03","sb_champion03In");
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
	}
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		// Leaving for scene select uses the imOut animation in place of the base transition.
		if (suppresser.Name.Equals(BoxingUIEpic.CharacterName.SelectScene)) {
			BoxingUIEpic.RunUICommand(PanelName(),"imOut",OnHideState);
		}else {
			base.Suppressed (epic, suppresser, info);
		}
		Commander.GetInstance().Execute(new SelectBoxerBack());
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		base.Usurped (epic, usurper, info);
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(false));
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		base.Suppress (epic, suppressed, info);
		Commander.GetInstance().Execute(new SelectBoxerCameraShow(true));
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
			goPool.Find(PanelName()).SetActiveRecursively(false);
			break;
		}
	}
}
