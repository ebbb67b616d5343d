using UnityEngine;

/// <summary>
/// Steps player two's selector with Last and applies the resulting boxer to the right preview. It
/// becomes the right stats' own boxer and the left stats' opponent, and lock02 shows only if that
/// boxer is locked.
/// </summary>
public class Player2Left : PlayerChange {

    public override void Execute(Commander commander, object obj)
    {
		GameObject player2 = goPool.Find ("player2");
		
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		BoxerInfo boxerInfo = uiPlayer2Selector.Last ();
		player2.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		rightPlayerStats.info = boxerInfo;
		leftPlayerStats.opponent = boxerInfo;

		SetLockedIcon (boxerInfo, "lock02");
		
		OnExecuteEnd(commander, obj);
    }
}
