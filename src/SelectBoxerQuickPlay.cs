/*
 * Sets up boxer selection for a quick match. It activates the panel, locks both render boxers, and
 * moves player two to the last unlocked boxer in its list. Each side's current boxer is then fed
 * to the preview initialisers and UI adapters, with each adapter given the other side as opponent.
 * Lock popups follow each current boxer's locked flag, and all eight arrow sprites and their
 * colliders are switched on.
 */
using UnityEngine;

public class SelectBoxerQuickPlay : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		goPool.Find("selectboxerpanel").SetActiveRecursively(true);
        uiSwitcher.HidePopup("championshippanel01");
		GameObject player1 = goPool.Find("player1");
		GameObject player2 = goPool.Find("player2");
        goPool.FindComponent<RenderBoxer>("RenderBoxer1").setLocked = true;
        goPool.FindComponent<RenderBoxer>("RenderBoxer2").setLocked = true;
        UIPlayerSelector player1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector player2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
        // Scans backwards from the end. With A and B unlocked and C locked, it stops at index 1
        // and goes to B. If the list is empty or every boxer is locked, no Goto happens and player
        // two keeps its selection.
        for(int i = player2Selector.Items.Count - 1; i >= 0; i--) {
            if(!player2Selector.GetItem(i).boxer.Locked) {
                player2Selector.Goto(i);
                break;
            }
        }
		SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		// Current() is read after the Goto, so player two's data reflects the jump.
		player1.GetComponent<InitializerBoxer>().boxerInfo = player1Selector.Current();
		player2.GetComponent<InitializerBoxer>().boxerInfo = player2Selector.Current();
		player1Adapter.info = player1Selector.Current();
		player2Adapter.info = player2Selector.Current();
		player1Adapter.opponent = player2Selector.Current();
		player2Adapter.opponent = player1Selector.Current();
		// Init runs only after boxerInfo is set for both players.
		player1.GetComponent<InitializerBoxer>().Init();
		player2.GetComponent<InitializerBoxer>().Init();
		// A locked pick still gets a preview; only its lock popup marks it.
		if (player1Selector.Current().boxer.Locked) {
            uiSwitcher.ShowPopup("lock01");
		} else {
            uiSwitcher.HidePopup("lock01");
		}
		if (player2Selector.Current().boxer.Locked) {
            uiSwitcher.ShowPopup("lock02");
		} else {
            uiSwitcher.HidePopup("lock02");
		}
		goPool.FindComponent<UISprite>("arrows01").enabled = true;
		goPool.FindComponent<UISprite>("arrows02").enabled = true;
		goPool.FindComponent<UISprite>("arrows05").enabled = true;
		goPool.FindComponent<UISprite>("arrows06").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows03").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows04").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows07").enabled = true;
		goPool.FindComponent<UISprite>("inv_arrows08").enabled = true;
		// Colliders are enabled alongside the sprites so the arrows both show and take input.
		goPool.FindComponent<BoxCollider>("arrows01").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows02").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows05").enabled = true;
		goPool.FindComponent<BoxCollider>("arrows06").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows03").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows04").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows07").enabled = true;
		goPool.FindComponent<BoxCollider>("inv_arrows08").enabled = true;
		OnExecuteEnd (commander, obj);
	}
}
