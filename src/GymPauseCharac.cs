/// <summary>
/// The pause panel of a running gym exercise.
/// </summary>
public class GymPauseCharac : BoxingUIDominator {
	
	public GymPauseCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.GymPause;
	}
	
	override public string GoName () {
		return "gympausepanel";
	}
	
	override public string PanelName () {
		return "gympausepanel";
	}
}
