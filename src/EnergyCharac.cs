/// <summary>
/// The energy panel; a video reward closes it once energy is full.
/// </summary>
public class EnergyCharac : BoxingUIDominator {
	
	public EnergyCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.Energy;
	}
	
	override public string GoName () {
		return "energypanel";
	}
	
	override public string PanelName () {
		return "energypanel";
	}
}
