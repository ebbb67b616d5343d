using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Excel.Json;
using Jalrinor.UI;

/// <summary>
/// Opens the career-locked dialog for the career a LockedCareerEvent names. Its unlock button makes
/// that career available and reloads the careers; its close button only closes the dialog.
/// </summary>
public class UIHandlerLockedCareer : UIHandler
{
	public class LockedCareerEvent : IEvent
	{
		public Career career;
	}
	
	private Career career;
	
	protected override void Awake ()
	{
		base.Awake();
		EventManager.GetInstance().Register<LockedCareerEvent>(OnLockedCareer);
	}
	
	private void OnDestroy ()
	{
		EventManager.GetInstance().Unregister<LockedCareerEvent>(OnLockedCareer);
	}
	
	private void OnLockedCareer (LockedCareerEvent e)
	{
		career = e.career;
		Commander.GetInstance().Execute(new LockedCareerShow(true, true));
	}
	
	protected override bool OnHandleAction (UIAction uiAction, string actionValue, UIEvent uiEvent)
	{
		bool isConsumed = false;
		switch (uiEvent.name) {
		case "btn_unlock_career":
			career.State = CareerManager.CareerState.Available.ToString();
			BoxingSqlite.GetInstance().Update(career);
			Commander.GetInstance().Execute(new UnlockCareer());
			Commander.GetInstance().Execute(new LockedCareerShow(false, true));
			isConsumed = true;
			break;
		case "btn_close_career":
			Commander.GetInstance().Execute(new LockedCareerShow(false, true));
			isConsumed = true;
			break;
		}
		return isConsumed;
	}
}
