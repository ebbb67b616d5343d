/*
 * Steps player one's selector with Last and applies the resulting boxer to the left preview. It
 * becomes the left stats' own boxer and the right stats' opponent, and lock01 shows only if that
 * boxer is locked.
 */
using UnityEngine;

public class Player1Left : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		GameObject player1 = goPool.Find ("player1");

		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");

		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");

		BoxerInfo boxerInfo = uiPlayer1Selector.Last ();
		player1.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		leftPlayerStats.info = boxerInfo;
		rightPlayerStats.opponent = boxerInfo;

		SetLockedIcon (boxerInfo, "lock01");
		
		OnExecuteEnd(commander, obj);
    }
}
