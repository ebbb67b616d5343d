using UnityEngine;

/// <summary>
/// Moves player two's selector to a given boxer and then uses the boxer the selector returns. That
/// boxer initializes the right preview, becomes the right stats' info and the left stats' opponent,
/// and sets whether lock02 shows.
/// </summary>
public class Player2Current : PlayerChange {
	
	private BoxerInfo boxerInfo;
	
	public Player2Current(BoxerInfo boxerInfo) {
		this.boxerInfo = boxerInfo;
	}
	
    public override void Execute(Commander commander, object obj)
    {
		GameObject player2 = goPool.Find ("player2");
		
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		// Everything below uses the value SetCurrent returns, not the boxer passed to the
		// constructor.
		BoxerInfo boxerInfo = uiPlayer2Selector.SetCurrent (this.boxerInfo);
		player2.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		rightPlayerStats.info = boxerInfo;
		leftPlayerStats.opponent = boxerInfo;
		
		SetLockedIcon (boxerInfo, "lock02");
		
		OnExecuteEnd(commander, obj);
	}
	
}
