/// <summary>
/// The dialog shown over the standings once the last career is won.
/// </summary>
public class CareerDoneCharac : BoxingUIDominator {
	
	public CareerDoneCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.CareerDone;
	}
	
	override public string GoName () {
		return "careerdonepanel";
	}
	
	override public string PanelName () {
		return "careerdonepanel";
	}
}
