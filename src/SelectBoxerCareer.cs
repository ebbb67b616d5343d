/*
 * Sets up boxer selection for a career run. It shows the selection panel and championship popup,
 * and hides the lock popups, the arrow popups and the side panels. Once the select-boxer parameter
 * arrives, it builds a career manager that drives both rank lists. The manager is saved through
 * the database singleton and supplies the player and next opponent. Those two boxers feed the
 * preview models and UI adapters, and each adapter also gets the other side as its opponent.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class SelectBoxerCareer : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		uiSwitcher.Show("selectboxerpanel");
	    uiSwitcher.ShowPopup("championshippanel01");
		uiSwitcher.HidePopup("lock01");
		uiSwitcher.HidePopup("lock02");
		uiSwitcher.HidePopup("arrows01");
		uiSwitcher.HidePopup("arrows02");
		uiSwitcher.HidePopup("arrows03");
		uiSwitcher.HidePopup("arrows04");
		uiSwitcher.HidePopup("arrows05");
		uiSwitcher.HidePopup("arrows06");
		uiSwitcher.HidePopup("arrows07");
		uiSwitcher.HidePopup("arrows08");
		goPool.Find("videorewardpanel").SetActiveRecursively(false);
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);
		GameObject player1 = goPool.Find("player1");
		GameObject player2 = goPool.Find("player2");
		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		BoxingSceneParam.Get("BoxingSelectBoxer", sceneParam =>
		   {
				BoxingSelectBoxerParam param = sceneParam as BoxingSelectBoxerParam;
				// One manager instance is shared by both rank lists, so both read the same career
				// state.
				CareerManager manager = new CareerManager(param.career);
                goPool.FindComponent<UIRankListAdapter>("Ranks").careerManager = manager;
                goPool.FindComponent<UIRankListAdapter>("Career").careerManager = manager;
                goPool.FindComponent<UIRankListAdapter>("Ranks").Refresh();
				goPool.FindComponent<UIRankListAdapter>("Career").Refresh();
				BoxingSqlite.GetInstance().Update(manager);
				BoxerInfo playerInfo = manager.Player();
				BoxerInfo opponentInfo = manager.NextOpponent();
				// boxerInfo is assigned on both players before either Init call runs.
				player1.GetComponent<InitializerBoxer>().boxerInfo = playerInfo;
				player2.GetComponent<InitializerBoxer>().boxerInfo = opponentInfo;
				player1.GetComponent<InitializerBoxer>().Init();
				player2.GetComponent<InitializerBoxer>().Init();
				player1Adapter.info = playerInfo;
				player2Adapter.info = opponentInfo;
				player1Adapter.opponent = opponentInfo;
				player2Adapter.opponent = playerInfo;
                // The Icon field is comma-separated and only its first entry is used: for "a,b",
                // "a" is passed to the sprite lookup.
                goPool.FindComponent<UISprite>("career_label").spriteName = NGUIRes.GetSpriteName(manager.career.Icon.Split(',')[0]);
				goPool.FindComponent<UISprite>("career_label").enabled = true;
				// Completion is signalled only after the parameter callback has run.
				OnExecuteEnd (commander, obj);
		   });
	}
}
