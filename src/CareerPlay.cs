/*
 * Starts the career picked in the career gallery. If the career's state string equals Unavailable,
 * it posts a locked-career event and stops. Otherwise it stores a select-boxer parameter, fades to
 * black, and loads boxer selection through the loading scene.
 */
using UnityEngine;
using Jalrinor.Scenes;
using Jalrinor.Excel.Json;

public class CareerPlay : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		SceneManager sceneManager = SceneManager.GetInstance();
		var param = new BoxingSelectBoxerParam();
		var career_uigallery = goPool.FindComponent<AbsUIGallery>("career_uigallery");
        var careerAdapter = goPool.FindComponent<CareerAdapter>("Career");
		var career = careerAdapter.GetItem(career_uigallery.currentIndex);
		// State is held as a string, so it is compared against the enum member's name.
		if (career.State == CareerManager.CareerState.Unavailable.ToString()) {
			CareerLocked(career);
			return;
		}
        CareerManager manager = new CareerManager(career);
        // A career whose steps are all done goes to the loop variant of selection.
        if (manager.IsAllDone()) {
            param.sceneType = SceneType.CareerLoop;
        } else {
            param.sceneType = SceneType.Career;
        }
        param.career = career;
		sceneManager.SetSceneParams("BoxingSelectBoxer", param);
        BoxingUIEpic.RunUICommand("black", "blackIn", state =>
		  {                                 
				switch (state)
				{                               
                    case UICommandState.Over:
                        sceneManager.LoadLevelAsync("BoxingLoading", "BoxingSelectBoxer", commander);
                    break;
                }
		  });
		// Completion is signalled at once, before the fade finishes.
		OnExecuteEnd (commander, obj);
	}

	private void CareerLocked(Career career) {
		UIHandlerLockedCareer.LockedCareerEvent e = new UIHandlerLockedCareer.LockedCareerEvent();
		e.career = career;
		Jalrinor.Events.EventManager.GetInstance().Post(e);
	}
}
