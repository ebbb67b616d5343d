using UnityEngine;
using Jalrinor.Events;
using Jalrinor.UI;

/// <summary>
/// Opens the locked-boxer dialog for the boxer a LockedBoxerEvent names. Its unlock button frees
/// that boxer and redraws both corners; its close button only closes the dialog.
/// </summary>
public class UIHandlerLockedBoxer : UIHandler
{
	public class LockedBoxerEvent : IEvent
	{
		public BoxerInfo boxerInfo;
	}
	
	private BoxerInfo boxerInfo;
	
	protected override void Awake ()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedBoxerEvent>(OnLockedBoxer);
	}
	
	private void OnDestroy ()
	{
		EventManager.GetInstance().Unregister<LockedBoxerEvent>(OnLockedBoxer);
	}
	
	private void OnLockedBoxer (LockedBoxerEvent e)
	{
		boxerInfo = e.boxerInfo;
		Commander.GetInstance().Execute(new LockedBoxerShow(true, true));
	}
	
	protected override bool OnHandleAction (UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		bool isConsumed = false;
		switch (uiEvent.name) {
		case "btn_unlock_boxer":
			boxerInfo.boxer.Locked = false;
			BoxingSqlite.GetInstance().Update(boxerInfo.boxer);
			// Each corner keeps its own copy of the boxers, so both copies are unlocked.
			foreach (string selector in new string[] {"UIPlayer1", "UIPlayer2"}) {
				foreach (BoxerInfo item in GameObjectPool.GetInstance().FindComponent<UIPlayerSelector>(selector).Items) {
					if (item.boxer.UID.Equals(boxerInfo.boxer.UID)) {
						item.boxer.Locked = false;
					}
				}
			}
			Commander.GetInstance().Execute(new UnlockPlayer());
			Commander.GetInstance().Execute(new LockedBoxerShow(false, true));
			isConsumed = true;
			break;
		case "btn_close_boxer":
			Commander.GetInstance().Execute(new LockedBoxerShow(false, true));
			isConsumed = true;
			break;
		}
		return isConsumed;
	}
}
