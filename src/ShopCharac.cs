/// <summary>
/// Drives the special shop screen and the two currency screens. The shop skips shop screens when
/// storing its predecessor and logs the name of the screen it opened from. On regaining control it
/// waits half a second before its delayIn animation, unless NotShops holds and Fade does not for
/// the returning screen. Its show callback activates the shop and drag panels and runs ShopSpecials
/// or ShopRings by BoxingMem.shop. The coins and bucks screens share buckspanel and
/// CurrencyCharac's transitions, which skip base transitions between the two currencies and replace
/// a currency predecessor with that screen's own predecessor. Each currency screen binds the
/// shop_btn13 video adapter to its key and shows its currency.
/// </summary>
public class ShopCharac : BoxingUIDominator {
	public ShopCharac () {}
	
	override public AbsUIDominator Predecessor {
		get {
			return base.Predecessor;
		}
		set {
			// A value for which NotShops holds is stored as is; otherwise the chain is walked back
			// through value's predecessors until NotShops holds.
			if(NotShops(value)) {base.Predecessor = value;}
			else {
				AbsUIDominator predecessor = value.Predecessor;
				while(!NotShops(predecessor)) {predecessor = predecessor.Predecessor;}
				base.Predecessor = predecessor;
			}
		}
	}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.Shop;
	}
	
	override public string GoName () {
		return "shopspecialpanel";
	}
	
	override public string PanelName () {
		return "shopspecialpanel";
	}
	
	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		base.Usurp(epic, usurped, info);
		Platform.HideFeatureview();
		// usurped must be a non-null AbsUICharacter here, since its Name is read for the shop-open
		// log.
		FlurryLogger.Shop_Open(((AbsUICharacter)usurped).Name);
	}
	
	override public void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		// base.Suppress is not called. Only a screen for which NotShops holds and Fade returns
		// false gets the immediate oldPanelIn animation; any other screen gets delayIn after 0.5
		// seconds.
		if(NotShops(suppressed) && !Fade(suppressed)) {
			BoxingUIEpic.RunUICommand(GoName(), "oldPanelIn", OnShowState);
		}
		else {
			Handler.GetInstance().HandleDelay((Handler.Message msg) => {
				BoxingUIEpic.RunUICommand(PanelName(), "delayIn", OnShowState);
			}, 0.5f);
		}
	}
	
	override public void OnShowState (UICommandState state) {
		switch(state){
		case UICommandState.Finish:
			goPool.Find("shopspecialpanel").SetActiveRecursively(true);
			goPool.Find("specialdrag").SetActiveRecursively(true);
			goPool.Find("ringdrag").SetActiveRecursively(true);
			// A true BoxingMem.shop runs ShopSpecials, and a false one runs ShopRings.
			if(BoxingMem.GetInstance().shop){Commander.GetInstance().Execute(new ShopSpecials());}
			else {Commander.GetInstance().Execute(new ShopRings());}
			break;
		case UICommandState.Back:
			break;
		}
	}
	
	override public void OnHideState (UICommandState state) {
		switch(state){
		case UICommandState.Finish:
			break;
		case UICommandState.Back:
			goPool.Find("shopspecialpanel").SetActiveRecursively(false);
			goPool.Find("specialdrag").SetActiveRecursively(false);
			goPool.Find("ringdrag").SetActiveRecursively(false);
			break;
		}
	}
}

/// <summary>
/// Shared base for the coins and bucks screens; the names come from the subclasses, and the show
/// and hide callbacks toggle buckspanel for both.
/// </summary>
public abstract class CurrencyCharac : BoxingUIDominator {
	protected CurrencyCharac () {}
	
	override public AbsUIDominator Predecessor {
		get {return base.Predecessor;}
		set {
			// Only one step is skipped: a currency value is replaced by its own predecessor, which
			// is not checked again.
			if(value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins) ||
				value.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks)) {
				base.Predecessor = value.Predecessor;
			}
			else {base.Predecessor = value;}
		}
	}
	
	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		// Switching directly between coins and bucks runs no base transition, and both subclasses
		// use the same buckspanel object; each of the four transition methods applies this same
		// check.
		if(usurped.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) ||
			usurped.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins)) {
		}
		else {base.Usurp(epic, usurped, info);}
		// The feature view is hidden after every takeover, including a switch from one currency to
		// the other.
		Platform.HideFeatureview();
	}
	
	override public void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info) {
		if(usurper.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) ||
			usurper.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins)) {
		}
		else {base.Usurped(epic, usurper, info);}
	}
	
	override public void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		if(suppressed.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) ||
			suppressed.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins)) {
		}
		else {base.Suppress(epic, suppressed, info);}
	}
	
	override public void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		if(suppresser.Name.Equals(BoxingUIEpic.CharacterName.CurrencyBucks) ||
			suppresser.Name.Equals(BoxingUIEpic.CharacterName.CurrencyCoins)) {
		}
		else {base.Suppressed(epic, suppresser, info);}
	}
	
	override public void OnShowState (UICommandState state) {
		switch(state){
		case UICommandState.Finish:
			goPool.Find("buckspanel").SetActiveRecursively(true);
			break;
		case UICommandState.Back:
			break;
		}
	}
	
	override public void OnHideState (UICommandState state) {
		switch(state){
		case UICommandState.Finish:
			break;
		case UICommandState.Back:
			goPool.Find("buckspanel").SetActiveRecursively(false);
			break;
		}
	}
}

public class CurrencyCoinsCharac : CurrencyCharac {
	public CurrencyCoinsCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.CurrencyCoins;
	}
	
	override public string GoName () {
		return "buckspanel";
	}
	
	override public string PanelName () {
		return "buckspanel";
	}

	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		base.Usurp(epic, usurped, info);
		// The shared shop_btn13 video adapter is keyed to coins before its ads are set up, and the
		// bucks screen rebinds the same component to bucks.
		UIVideoAdapter adapter = GameObjectPool.GetInstance().FindComponent<UIVideoAdapter>("shop_btn13");
		adapter.key = "coins";
		adapter.OnVideoAds(BoxingVideoAds.GetInstance());
		Commander.GetInstance().Execute(new CurrencyShow(true, BoxingUIHandler.Currency.Coins));
	}
	
	override public void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		base.Suppressed(epic, suppresser, info);
		Commander.GetInstance().Execute(new CurrencyShow(false, BoxingUIHandler.Currency.Coins));
	}
	
	override public void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info) {
		base.Usurped(epic, usurper, info);
	}
	
	/// <summary>
	/// Regaining control rebinds the adapter, since the other currency screen may have rekeyed it.
	/// </summary>
	override public void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
		UIVideoAdapter adapter = GameObjectPool.GetInstance().FindComponent<UIVideoAdapter>("shop_btn13");
		adapter.key = "coins";
		adapter.OnVideoAds(BoxingVideoAds.GetInstance());
	}
}

public class CurrencyBucksCharac : CurrencyCharac {
	public CurrencyBucksCharac () {}
	
	override public string KeyName () {
		return BoxingUIEpic.CharacterName.CurrencyBucks;
	}
	
	override public string GoName () {
		return "buckspanel";
	}
	
	override public string PanelName () {
		return "buckspanel";
	}
	
	override public void Usurp (AbsUIEpic epic, AbsUIDominator usurped, object info) {
		base.Usurp(epic, usurped, info);
		Commander.GetInstance().Execute(new CurrencyShow(true, BoxingUIHandler.Currency.Bucks));
		UIVideoAdapter adapter = GameObjectPool.GetInstance().FindComponent<UIVideoAdapter>("shop_btn13");
		adapter.key = "bucks";
		adapter.OnVideoAds(BoxingVideoAds.GetInstance());
	}
	
	override public void Suppressed (AbsUIEpic epic, AbsUIDominator suppresser, object info) {
		base.Suppressed(epic, suppresser, info);
		// Only the bucks currency display is hidden when another screen covers this one.
		Commander.GetInstance().Execute(new CurrencyShow(false, BoxingUIHandler.Currency.Bucks));
	}
	
	override public void Usurped (AbsUIEpic epic, AbsUIDominator usurper, object info) {
		base.Usurped(epic, usurper, info);
	}
	
	override public void Suppress (AbsUIEpic epic, AbsUIDominator suppressed, object info) {
		base.Suppress(epic, suppressed, info);
		UIVideoAdapter adapter = GameObjectPool.GetInstance().FindComponent<UIVideoAdapter>("shop_btn13");
		adapter.key = "bucks";
		adapter.OnVideoAds(BoxingVideoAds.GetInstance());
	}
}
