/// <summary>
/// The quit panel, closed when the platform's full-screen view closes.
/// </summary>
public class QuitGameCharac : BoxingUIDominator {
	
	public QuitGameCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.QuitGame;
	}
	
	override public string GoName () {
		return "quitgamepanel";
	}
	
	override public string PanelName () {
		return "quitgamepanel";
	}
}
