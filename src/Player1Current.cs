/*
 * Moves player one's selector to a given boxer and then uses the boxer the selector returns. That
 * boxer initializes the left preview, becomes the left stats' info and the right stats' opponent,
 * and sets whether lock01 shows.
 */
using UnityEngine;

public class Player1Current : PlayerChange {

	private BoxerInfo boxerInfo;

	public Player1Current(BoxerInfo boxerInfo) {
		this.boxerInfo = boxerInfo;
	}

    public override void Execute(Commander commander, object obj)
    {
		GameObject player1 = goPool.Find ("player1");
		
		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		
		SelectBoxerAdapter leftPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter rightPlayerStats = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		
		// Everything below uses the value SetCurrent returns, not the boxer passed to the
		// constructor.
		BoxerInfo boxerInfo = uiPlayer1Selector.SetCurrent (this.boxerInfo);
		player1.GetComponent<InitializerBoxer> ().Init (boxerInfo);
		leftPlayerStats.info = boxerInfo;
		rightPlayerStats.opponent = boxerInfo;

		SetLockedIcon (boxerInfo, "lock01");

		OnExecuteEnd(commander, obj);
    }
}
