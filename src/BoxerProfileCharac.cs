/// <summary>
/// Sets up the boxer profile screen when it takes over. Arriving from any screen other than boxer
/// choose, it runs the base transition and hides both tutorial overlays. With no previous screen,
/// or coming from boxer choose, it does five things: plays sound, runs the intro animations for the
/// title, belt frame and profile panel, shows the profile tutorial overlay only while
/// BoxingPref.tutorialProfileMain is false, hides four side panels, and queues BoxerInit and then
/// BoxerProfile. The other three transitions only forward to the base class.
/// </summary>
public class BoxerProfileCharac : BoxingUIDominator {
	
	public BoxerProfileCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.BoxerProfile;
	}
	
	override public string GoName () {
		return "profilecustomizationpanel";
	}
	
	override public string PanelName () {
		return "profilecustomizationpanel";
	}
	
	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		// A null usurped yields false without reading its Name, so the else branch below covers
		// both the first opening and the arrival from boxer choose.
		bool fromChoose = null == usurped ? false : usurped.Name.Equals(BoxingUIEpic.CharacterName.BoxerChoose);
		if(null != usurped && !fromChoose) {
			base.Usurp(epic, usurped, info);
			GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
			GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
		} else {
			SoundManager.GetInstance().CheckAndPlay();
			BoxingUIEpic.RunUICommand("titlepanelprofile", "pr_topIn");
			BoxingUIEpic.RunUICommand("beltframe01", "pr_beltIn");
			// When the panel animation reaches its Back state, the tutorial starts, again only
			// while the profile tutorial is not marked done.
			BoxingUIEpic.RunUICommand("profilepanel01", "pr_panelIn", (UICommandState state)=> {
				switch(state) {
				case UICommandState.Back :
					if(!BoxingPref.GetInstance().tutorialProfileMain){
						GameObjectPool.GetInstance().FindComponent<ProfileTutorialManager>("UI_Tutorial_Profile").PlayingTutorial();
						GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
					}
					break;
				}
			});
			if(!BoxingPref.GetInstance().tutorialProfileMain){
				GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(true);
				GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
			}else{
				GameObjectPool.GetInstance().Find("UI_Tutorial_Profile").SetActiveRecursively(false);
				GameObjectPool.GetInstance().Find("UI_Tutorial_GymMain").SetActiveRecursively(false);
			}
			goPool.Find("skilllockedpanel").SetActiveRecursively(false);
			goPool.Find("videorewardpanel").SetActiveRecursively(false);
			goPool.Find("energypanel").SetActiveRecursively(false);
			goPool.Find("energynotificationpanel").SetActiveRecursively(false);
			// BoxerInit is listed before BoxerProfile, and BoxerProfile receives fromChoose.
			Commander.GetInstance().ExecuteCommandQueue(new AbsCommand[]{new BoxerInit(),new BoxerProfile(fromChoose)});
		}
	}
	
	override public void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		base.Suppressed(epic, suppresser, info);
	}
	
	override public void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info) {
		base.Usurped(epic, usurper, info);
	}
	
	override public void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
	}
}
