/*
 * Reapplies both selectors' current boxers. Each side's preview is initialized again, and each
 * stats adapter gets its own boxer plus the other side's boxer as opponent. Both lock icons are
 * then set from the boxers' locked flags.
 */
using UnityEngine;

public class UnlockPlayer : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		GameObject player1 = goPool.Find ("player1");
		GameObject player2 = goPool.Find ("player2");
		
		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		// Current is read rather than stepped, so the selected boxers stay the same and only their
		// displayed state is refreshed.
		BoxerInfo boxerInfo = uiPlayer1Selector.Current ();
		player1.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		leftPlayerStats.info = boxerInfo;
		rightPlayerStats.opponent = boxerInfo;
		
		BoxerInfo boxerInfo2 = uiPlayer2Selector.Current ();
		player2.GetComponent<InitializerBoxer> ().Init (boxerInfo2);
		rightPlayerStats.info = boxerInfo2;
		leftPlayerStats.opponent = boxerInfo2;
		
		SetLockedIcon (boxerInfo, "lock01");
		SetLockedIcon (boxerInfo2, "lock02");
		
		OnExecuteEnd(commander, obj);
    }
}
