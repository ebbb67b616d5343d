using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalrinor.Excel.Json;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	private static void OpenSelectBoxer(SceneType type)
	{
		((BoxingSelectBoxerParam)BoxingSceneParam.Get("BoxingSelectBoxer")).sceneType = type;
		Host.Load("BoxingSelectBoxer");
	}

	private static BoxingUIEpic Epic { get { return BoxingUIEpic.GetInstance(); } }

	private static bool On(string name) { return Host.Find(name).activeInHierarchy; }

	[Fact]
	public void QuickPlayGoesBackToRingChoiceFromWhereverItCameFrom()
	{
		World.Fresh("BoxingSelectBoxer");
		OpenSelectBoxer(SceneType.FinalStats);
		Epic.Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		Host.Run(0.5f);
		Assert.False(On("finalstatspanel"));
		Assert.True(On("selectboxerpanel"));
		// Back does not return to the final stats: the ring choice comes in at once ("imIn").
		Epic.Retire(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		Assert.Equal(BoxingUIEpic.CharacterName.SelectScene, Epic.Current.Name);
		Assert.True(On("selectringpanel"));
		Assert.False(On("selectboxerpanel"));
		Assert.False(On("finalstatspanel"));
		// Going again to the boxer choice from the ring choice: both ring panels go at once.
		Epic.Usurp(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
		Assert.False(On("selectringpanel"));
		Assert.False(On("sceneItemPanel"));
		Assert.True(On("selectboxerpanel"));
	}

	[Fact]
	public void ShopAndCurrenciesReturnPastEachOther()
	{
		World.Fresh("BoxingSelectBoxer");
		OpenSelectBoxer(SceneType.QuickPlay);
		string shop = BoxingUIEpic.CharacterName.Shop, coins = BoxingUIEpic.CharacterName.CurrencyCoins, bucks = BoxingUIEpic.CharacterName.CurrencyBucks;
		Epic.Usurp(shop);
		Host.Run(0.5f);
		Assert.True(On("shopspecialpanel"));
		Assert.False(On("selectringpanel"));
		Epic.Usurp(coins);
		Host.Run(0.5f);
		Assert.False(On("shopspecialpanel"));
		Assert.True(On("buckspanel"));
		Assert.Equal("coins", Host.Find("shop_btn13").GetComponent<UIVideoAdapter>().key);

		// The two currencies share the panel: no transition, it never goes off.
		Epic.Usurp(bucks);
		for (int i = 0; i < 20; i++) { Assert.True(On("buckspanel")); Host.Run(0.05f); }
		Assert.Equal("bucks", Host.Find("shop_btn13").GetComponent<UIVideoAdapter>().key);
		Assert.Equal(shop, Epic.FindDominator(bucks).Predecessor.Name);

		// Back from bucks to the shop: the shop comes back only after the bucks panel has gone.
		Epic.Retire(bucks);
		Host.Run(0.35f);
		Assert.False(On("buckspanel"));
		Assert.False(On("shopspecialpanel"));
		Host.Run(0.5f);
		Assert.True(On("shopspecialpanel"));

		// Shop -> coins -> shop: the second shop's way back skips the coins and the first shop.
		Epic.Usurp(coins);
		Host.Run(0.5f);
		Epic.Usurp(shop);
		Host.Run(0.5f);
		Assert.Equal(BoxingUIEpic.CharacterName.SelectScene, Epic.FindDominator(shop).Predecessor.Name);
		Epic.Retire(shop);
		Host.Run(0.5f);
		Assert.Equal(BoxingUIEpic.CharacterName.SelectScene, Epic.Current.Name);
		Assert.False(On("shopspecialpanel"));
		Assert.False(On("buckspanel"));
		Assert.True(On("selectringpanel"));
		Assert.True(On("sceneItemPanel"));
	}

	[Fact]
	public void DialogsStayOverTheScreenAndRetiringWhatIsNotShownDoesNothing()
	{
		World.Fresh("BoxingSelectBoxer");
		OpenSelectBoxer(SceneType.RankedList);
		var rank = Epic.Current;
		var reward = new Remaining { UID = "Bucks", Count = 3 };
		Epic.Assist(BoxingUIEpic.CharacterName.VideoReward, reward);
		Host.Run(0.5f);
		Assert.True(On("videorewardpanel"));
		Assert.Equal("3", Host.Find("videoreward_count").GetComponent<UILabel>().text);
		Assert.Equal("bucks", Host.Find("videoreward_icon").GetComponent<UISprite>().spriteName);
		Assert.Same(rank, Epic.Current);
		Assert.True(On("rankspanel"));

		// Screens that are not shown (a closed dialog, one never opened, the first screen) stay as they are.
		Epic.Retire(BoxingUIEpic.CharacterName.VideoReward);
		Host.Run(0.5f);
		Epic.Retire(BoxingUIEpic.CharacterName.VideoReward);
		Epic.Retire(BoxingUIEpic.CharacterName.Energy);
		Epic.Retire(rank.Name);
		Host.Run(0.5f);
		Assert.False(On("videorewardpanel"));
		Assert.Same(rank, Epic.Current);
		Assert.True(On("rankspanel"));
		// Opening the screen already shown does nothing either.
		Epic.Usurp(rank.Name);
		Host.Run(0.5f);
		Assert.Null(rank.Predecessor);
		Assert.True(On("rankspanel"));
	}

	[Fact]
	public void UICommandsEndOnTimeAndTellTheirEnd()
	{
		World.Fresh("BoxingSelectBoxer");
		Host.Load("BoxingSelectBoxer");
		var black = Host.Find("black");
		Assert.False(black.activeSelf);
		var heard = new List<UICommandState>();
		BoxingUIEpic.RunUICommand("black", "imIn", heard.Add);
		Assert.True(black.activeSelf);
		Assert.Equal(new[] { UICommandState.Finish, UICommandState.Over }, heard.ToArray());

		heard.Clear();
		BoxingUIEpic.RunUICommand("black", "blackOut", heard.Add);
		Host.Run(0.2f);
		Assert.True(black.activeSelf);
		Assert.Equal(new[] { UICommandState.Finish }, heard.ToArray());
		Host.Run(0.2f);
		Assert.False(black.activeSelf);
		Assert.Equal(new[] { UICommandState.Finish, UICommandState.Over }, heard.ToArray());
	}

	[Fact]
	public void EveryScreenNameHasItsScreen()
	{
		World.Fresh("BoxingSelectBoxer");
		Host.Load("BoxingSelectBoxer");
		// BoxerChoose is only a name the profile compares with; nothing opens it.
		var names = typeof(BoxingUIEpic.CharacterName).GetFields().Select(f => (string)f.GetValue(null)).Where(n => n != BoxingUIEpic.CharacterName.BoxerChoose).ToList();
		foreach (var name in names)
			Assert.True(Epic.FindDominator(name) != null && Epic.FindDominator(name).Name == name, name);
		var screens = typeof(BoxingUIDominator).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BoxingUIDominator)) && !t.IsAbstract);
		foreach (var type in screens)
			Assert.Contains(names, n => Epic.FindDominator(n).GetType() == type);
		Assert.Null(Epic.FindDominator("NoSuchScreen"));
	}
}
