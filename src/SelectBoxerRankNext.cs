using UnityEngine;

/// <summary>
/// Decides what follows the career rank list. When IsAllDone is true and PlayerRank is 1, the
/// command moves to another career, or calls Assist with CareerDone for Career_5. When IsAllDone is
/// true at a lower rank, the same career is reset. In every other case only Usurp with
/// SelectBoxerCareer is called.
/// </summary>
public class SelectBoxerRankNext : BoxingCommand {

	public Jalrinor.UI.UIEvent uiEvent;

	public override void Execute(Commander commander, object obj)
	{
		UIRankListAdapter careerUI = goPool.FindComponent<UIRankListAdapter>("Career");
		UIRankListAdapter ranksUI = goPool.FindComponent<UIRankListAdapter>("Ranks");
		// Both conditions must hold to move on. Rank 1 with IsAllDone still false falls through to
		// the last branch.
		if(careerUI.careerManager.IsAllDone() && careerUI.careerManager.PlayerRank()==1){
			// This form of Get returns the parameter object directly instead of taking a callback.
			BoxingSelectBoxerParam selectBoxerParam = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			
			switch(careerUI.careerManager.career.UID){
			case "Career_1":
				// The career is read by index from GetCareers: Career_1 uses index 1, Career_2
				// uses 2, up to Career_4 using 4. An Unavailable state is changed to Available on
				// that record, and any other state is left as it is.
				Jalrinor.Excel.Json.Career career = BoxingSqlite.GetInstance().GetCareers()[1];
				if(career.State.Equals(CareerManager.CareerState.Unavailable.ToString())){
					career.State = CareerManager.CareerState.Available.ToString();
				}

				// A new CareerManager for that career is shared by both list adapters and
				// refreshed before the parameters are stored, so the lists and the stored career
				// match.
				selectBoxerParam.career = career;
				careerUI.careerManager = new CareerManager(career);
				ranksUI.careerManager = careerUI.careerManager;
				careerUI.Refresh();
				ranksUI.Refresh();
				Dev.Log.D(careerUI.careerManager.PlayerRank());

				Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);
			
				// If the new career already reports IsAllDone, a SelectBoxerCareerLoop command
				// runs at once instead of calling Usurp.
				if(careerUI.careerManager.IsAllDone()){
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerLoop());
				}else{
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
				}
				break;
			case "Career_2":
				Jalrinor.Excel.Json.Career career2 = BoxingSqlite.GetInstance().GetCareers()[2];
				if(career2.State.Equals(CareerManager.CareerState.Unavailable.ToString())){
					career2.State = CareerManager.CareerState.Available.ToString();
				}
				
				selectBoxerParam.career = career2;
				careerUI.careerManager = new CareerManager(career2);
				ranksUI.careerManager = careerUI.careerManager;
				careerUI.Refresh();
				ranksUI.Refresh();
				
				Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);

				if(careerUI.careerManager.IsAllDone()){
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerLoop());
				}else{
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
				}
				break;
			case "Career_3":
				Jalrinor.Excel.Json.Career career3 = BoxingSqlite.GetInstance().GetCareers()[3];
				if(career3.State.Equals(CareerManager.CareerState.Unavailable.ToString())){
					career3.State = CareerManager.CareerState.Available.ToString();
				}
				
				selectBoxerParam.career = career3;
				careerUI.careerManager = new CareerManager(career3);
				ranksUI.careerManager = careerUI.careerManager;
				careerUI.Refresh();
				ranksUI.Refresh();
				Dev.Log.D(careerUI.careerManager.PlayerRank());
				
				Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);

				if(careerUI.careerManager.IsAllDone()){
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerLoop());
				}else{
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
				}
				break;
			case "Career_4":
				Jalrinor.Excel.Json.Career career4 = BoxingSqlite.GetInstance().GetCareers()[4];
				if(career4.State.Equals(CareerManager.CareerState.Unavailable.ToString())){
					career4.State = CareerManager.CareerState.Available.ToString();
				}
				
				selectBoxerParam.career = career4;
				careerUI.careerManager = new CareerManager(career4);
				ranksUI.careerManager = careerUI.careerManager;
				careerUI.Refresh();
				ranksUI.Refresh();
				Dev.Log.D(careerUI.careerManager.PlayerRank());
				
				Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingSelectBoxer", selectBoxerParam);

				if(careerUI.careerManager.IsAllDone()){
					Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerCareerLoop());
				}else{
					BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
				}
				break;
			case "Career_5":
				// Career_5 calls Assist with CareerDone and changes no manager or parameters.
				BoxingUIEpic.GetInstance().Assist(BoxingUIEpic.CharacterName.CareerDone);
				break;
			}
		}else if(careerUI.careerManager.IsAllDone()){
			BoxingSelectBoxerParam selectBoxerParam = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
			// In this branch the same manager is reset and its career is written back to the
			// parameters before both lists refresh.
			careerUI.careerManager.Reset();
			selectBoxerParam.career = careerUI.careerManager.career;
			ranksUI.careerManager = careerUI.careerManager;
			careerUI.Refresh();
			ranksUI.Refresh ();
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
		}else{
			BoxingUIEpic.GetInstance().Usurp(BoxingUIEpic.CharacterName.SelectBoxerCareer);
		}
		// Every branch reaches OnExecuteEnd, including a UID that matches no case.
		OnExecuteEnd(commander, obj);
	}

}
