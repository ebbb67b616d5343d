using UnityEngine;

/// <summary>
/// Steps player two's selector with Next and initializes the right preview with the result. The
/// result is set as the right stats' boxer and the left stats' opponent, and lock02 is shown or
/// hidden from its locked flag.
/// </summary>
public class Player2Right : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		GameObject player2 = goPool.Find ("player2");
		
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		BoxerInfo boxerInfo = uiPlayer2Selector.Next ();
		player2.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		rightPlayerStats.info = boxerInfo;
		leftPlayerStats.opponent = boxerInfo;
		
		SetLockedIcon (boxerInfo, "lock02");

		OnExecuteEnd(commander, obj);
	}
	
}
