using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// Opens the ring-locked dialog for the ring a LockedSceneEvent names. Its unlock button frees that
/// ring and reloads the rings; its close button only closes the dialog.
/// </summary>
public class UIHandlerLockedScene : UIHandler
{
	public class LockedSceneEvent : IEvent
	{
		public Scene scene;
	}
	
	private Scene scene;
	
	protected override void Awake ()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedSceneEvent>(OnLockedScene);
	}
	
	private void OnDestroy ()
	{
		EventManager.GetInstance().Unregister<LockedSceneEvent>(OnLockedScene);
	}
	
	private void OnLockedScene (LockedSceneEvent e)
	{
		scene = e.scene;
		Commander.GetInstance().Execute(new LockedRingShow(true, true));
	}
	
	protected override bool OnHandleAction (UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		bool isConsumed = false;
		switch (uiEvent.name) {
		case "btn_unlock_ring":
			scene.Locked = false;
			BoxingSqlite.GetInstance().Update(scene);
			Commander.GetInstance().Execute(new UnlockScene());
			Commander.GetInstance().Execute(new LockedRingShow(false, true));
			isConsumed = true;
			break;
		case "btn_close_ring":
			Commander.GetInstance().Execute(new LockedRingShow(false, true));
			isConsumed = true;
			break;
		}
		return isConsumed;
	}
}
