/// <summary>
/// The boxer choice of the profile level; BoxerProfile counts a return from it as a fresh entry.
/// </summary>
public class BoxerChooseCharac : BoxingUIDominator {
	
	public BoxerChooseCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.BoxerChoose;
	}
	
	override public string GoName () {
		return "boxerchoosepanel";
	}
	
	override public string PanelName () {
		return "boxerchoosepanel";
	}
}
