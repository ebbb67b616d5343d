using UnityEngine;

/// <summary>
/// BoxingMainMenu: the careers' gallery, the locked-career dialog, and the shop and currency panels.
/// </summary>
public static class MainMenuLevel
{
	public static void Build()
	{
		Host.Make("black", null, typeof(UIPanel)).SetActive(false);
		var careerPanel = Host.Make("careerpanel", null, typeof(UIPanel));
		var careers = Host.Make<CareerAdapter>("Career", careerPanel);
		var gallery = Host.Make<UIGallery>("career_uigallery", careerPanel);
		gallery.careerAdapter = careers;
		gallery.label = Host.Make<UILabel>("careername", gallery.gameObject);

		var ui = Host.Make("_UI", null, typeof(BoxingUIEpic));
		var achieveCamera = Host.Make("UI_Achieve_Camera", null, typeof(Camera));
		SelectBoxerLevel.Dialog("careerlockedpanel", achieveCamera, Host.Make("lockedcareerhandler", ui, typeof(UIHandlerLockedCareer)), "career");
		Host.Make("quitgamepanel", null, typeof(UIPanel)).SetActive(false);
		Shop();
	}

	/// <summary>
	/// The shop with its two lists, the coins and bucks panel with its lists, counts and video button,
	/// the video reward and energy dialogs: all off until their screens open.
	/// </summary>
	internal static void Shop()
	{
		var shop = Host.Make("shopspecialpanel", null, typeof(UIPanel));
		Host.Make("specialdrag", shop, typeof(UIPanel));
		Host.Make("ringdrag", shop, typeof(UIPanel));
		shop.SetActive(false);
		var bucks = Host.Make("buckspanel", null, typeof(UIPanel));
		foreach (var currency in new[] { "coins", "bucks" }) {
			Host.Make(currency + "drag", bucks, typeof(UIPanel));
			Host.Make(currency + "_label", bucks, typeof(UILabel));
		}
		Host.Make("shop_btn13", bucks, typeof(UIVideoAdapter), typeof(BoxCollider));
		bucks.SetActive(false);
		var videoReward = Host.Make("videorewardpanel", null, typeof(UIPanel));
		Host.Make("videoreward_count", videoReward, typeof(UILabel));
		Host.Make("videoreward_icon", videoReward, typeof(UISprite));
		videoReward.SetActive(false);
		Host.Make("energypanel", null, typeof(UIPanel)).SetActive(false);
	}
}
