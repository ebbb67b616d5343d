/// <summary>
/// The base of the game's screens. Coming in or back shows GoName, going away or being closed
/// hides it; the default states turn PanelName on as the show starts and off once the hide is over.
/// </summary>
public abstract class BoxingUIDominator : AbsUICharacter
{
	protected GameObjectPool goPool = GameObjectPool.GetInstance();
	
	public override void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info)
	{
		BoxingUIEpic.RunUICommand(GoName(), "newPanelIn", OnShowState);
	}
	
	public override void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info)
	{
		BoxingUIEpic.RunUICommand(GoName(), "oldPanelOut", OnHideState);
	}
	
	public override void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info)
	{
		BoxingUIEpic.RunUICommand(GoName(), "oldPanelIn", OnShowState);
	}
	
	public override void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info)
	{
		BoxingUIEpic.RunUICommand(GoName(), "newPanelOut", OnHideState);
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
	
	/// <summary>
	/// False for the shop and the two currency screens, which open one another.
	/// </summary>
	protected bool NotShops (AbsUIDominator dominator)
	{
		return !dominator.Name.Equals(BoxingUIEpic.CharacterName.Shop) &&
			!dominator.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins) &&
			!dominator.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks);
	}
	
	/// <summary>
	/// True for the screens that fade a panel out as they close (ring choice, standings).
	/// </summary>
	protected bool Fade (AbsUIDominator dominator)
	{
		return dominator.Name.Equals(BoxingUIEpic.CharacterName.SelectScene) ||
			dominator.Name.Equals(BoxingUIEpic.CharacterName.SelectBoxerRank);
	}
}
