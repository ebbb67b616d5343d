/*
 * Sets up selection for a career whose steps are all done. It shows the next-ranks panel, hides
 * the championship and lock popups and side panels, and fills the player and opponent from the
 * stored parameter. Career stats are computed on a worker through the thread handler and handed to
 * the Career rank list when ready; boxer setup carries on without waiting.
 */
using UnityEngine;
using Jalrinor.Cs;
using System.Collections.Generic;

public class SelectBoxerCareerLoop : BoxingCommand
{
	public SelectBoxerCareerLoop ()
	{
	}
	
	public override void Execute (Commander commander, object obj)
	{    
		uiSwitcher.Show("rankspanelnext");
		uiSwitcher.HidePopup("championshippanel01");
		uiSwitcher.HidePopup("lock01");
		uiSwitcher.HidePopup("lock02");
		goPool.Find("videorewardpanel").SetActiveRecursively(false);
		goPool.Find("buckspanel").SetActiveRecursively(false);
		goPool.Find("shopspecialpanel").SetActiveRecursively(false);
		// The parameter is fetched synchronously here, unlike the callback form used elsewhere.
		BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer")as BoxingSelectBoxerParam;
		SingletonScript<YxThreadHandler>.GetInstance().Run<List<CareerManager.StatInfo>>(
		   		delegate(){
					// The worker builds its own manager rather than using the one created below.
					CareerManager statManager = new CareerManager(param.career);
		       		return statManager.GetStatInfos();
		   		},
				delegate(List<CareerManager.StatInfo> result){
					UIRankListAdapter adapter = goPool.FindComponent<UIRankListAdapter>("Career");
					adapter.Items = result;
		        	adapter.Reset();
				});
		CareerManager manager = new CareerManager(param.career);
		BoxingSqlite.GetInstance().Update(manager);
		BoxerInfo playerInfo = manager.Player();
        BoxerInfo opponentInfo = manager.NextOpponent();
        GameObject player1 = goPool.Find("player1");
        GameObject player2 = goPool.Find("player2");
        SelectBoxerAdapter player1Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer1");
		SelectBoxerAdapter player2Adapter = goPool.FindComponent<SelectBoxerAdapter>("UIPlayer2");
		// boxerInfo is set on both players before Init is called on either.
		player1.GetComponent<InitializerBoxer>().boxerInfo = playerInfo;
		player2.GetComponent<InitializerBoxer>().boxerInfo = opponentInfo;
		player1.GetComponent<InitializerBoxer>().Init();
		player2.GetComponent<InitializerBoxer>().Init();
		player1Adapter.info = playerInfo;
		player2Adapter.info = opponentInfo;
		player1Adapter.opponent = opponentInfo;
		player2Adapter.opponent = playerInfo;
		// Completion can be signalled before the stats result arrives.
		OnExecuteEnd (commander, obj);
	}
}
