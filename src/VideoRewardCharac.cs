using Jalrinor.Excel.Json;

/// <summary>
/// The dialog that shows what a watched video paid: the Remaining it is given as info, its count
/// on "videoreward_count" and its kind (coins, bucks or energy) on "videoreward_icon".
/// </summary>
public class VideoRewardCharac : BoxingUIDominator {
	
	public VideoRewardCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.VideoReward;
	}
	
	override public string GoName () {
		return "videorewardpanel";
	}
	
	override public string PanelName () {
		return "videorewardpanel";
	}
	
	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		base.Usurp(epic, usurped, info);
		Remaining remaining = (Remaining)info;
		goPool.FindComponent<UILabel>("videoreward_count").text = remaining.Count.ToString();
		goPool.FindComponent<UISprite>("videoreward_icon").spriteName = remaining.UID.ToLower();
	}
}
