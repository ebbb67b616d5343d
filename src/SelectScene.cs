/*
 * Moves to ring selection. It hides the side panels and the championship and lock popups,
 * initialises the scene adapter and ring gallery, and shows the ring panel. It then pushes each
 * selector's current boxer into its preview initialiser and UI adapter, with each adapter also
 * taking the other side as opponent. Finally it calls Init on both previews.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.Cs;

public class SelectScene : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("videorewardpanel").SetActiveRecursively(false);
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);
		uiSwitcher.HidePopup("championshippanel01");
		uiSwitcher.HidePopup("lock01");
		uiSwitcher.HidePopup("lock02");
		SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
		sceneAdapter.Init(true);
		UIGallery sceneGallery = goPool.FindComponent<UIGallery>("scene_uigallery");
		sceneGallery.InitItems();
		uiSwitcher.Show("selectringpanel");
		GameObject player1 = goPool.Find("player1");
		GameObject player2 = goPool.Find("player2");
		UIPlayerSelector player1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector player2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		// Current() is read repeatedly here, so both adapters and initialisers see the same picks
		// as long as the selectors do not change in between.
		player1.GetComponent<InitializerBoxer>().boxerInfo = player1Selector.Current();
		player2.GetComponent<InitializerBoxer>().boxerInfo = player2Selector.Current();
		player1Adapter.info = player1Selector.Current();
		player2Adapter.info = player2Selector.Current();
		player1Adapter.opponent = player2Selector.Current();
		player2Adapter.opponent = player1Selector.Current();
		// Init runs after boxerInfo is assigned for both sides.
		player1.GetComponent<InitializerBoxer>().Init();
		player2.GetComponent<InitializerBoxer>().Init();
		OnExecuteEnd(commander, obj);
	}
}
