using UnityEngine;

/// <summary>
/// Steps player one's selector with Next and initializes the left preview with the result. The
/// result is set as the left stats' boxer and the right stats' opponent, and lock01 is shown or
/// hidden from its locked flag.
/// </summary>
public class Player1Right : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		GameObject player1 = goPool.Find ("player1");
		
		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		BoxerInfo boxerInfo = uiPlayer1Selector.Next ();
		player1.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		leftPlayerStats.info = boxerInfo;
		rightPlayerStats.opponent = boxerInfo;

		SetLockedIcon (boxerInfo, "lock01");

		OnExecuteEnd(commander, obj);
    }
}
