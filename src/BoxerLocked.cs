/*
 * Posts a locked-boxer event that carries the boxer currently shown by one of the two selectors,
 * and then finishes the command.
 */
using UnityEngine;

public class BoxerLocked : BoxingCommand {

	private int index;

	public BoxerLocked(int index) {
		this.index = index;
	}
	
    public override void Execute(Commander commander, object obj)
    {
		BoxerInfo boxerInfo = null;
		// An index of 1 reads the UIPlayer1 selector, and any other value, including 0 or 2, reads
		// UIPlayer2.
		if(index == 1){
			boxerInfo = goPool.FindComponent<UIPlayerSelector>("UIPlayer1").Current();
		}else{
			boxerInfo = goPool.FindComponent<UIPlayerSelector>("UIPlayer2").Current();
		}
		UIHandlerLockedBoxer.LockedBoxerEvent eventObj = new UIHandlerLockedBoxer.LockedBoxerEvent ();
		eventObj.boxerInfo = boxerInfo;
		Jalrinor.Events.EventManager.GetInstance().Post<UIHandlerLockedBoxer.LockedBoxerEvent>(eventObj);
		OnExecuteEnd(commander, obj);
    }
}
