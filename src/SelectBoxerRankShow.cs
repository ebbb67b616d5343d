/*
 * When show is set, it fetches the select-boxer parameter, computes the career's stats on a worker
 * through the thread handler, and puts them into the Ranks list. When show is not set, it
 * deactivates the ranks panel.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class SelectBoxerRankShow : BoxingCommand
{
	/// <summary>
	/// Whether the standings are shown.
	/// </summary>
	private bool show;
	
	public SelectBoxerRankShow (bool show)
	{
		this.show = show;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		// The show path does not activate rankspanel; it only refreshes the list contents.
		if (show) {
			BoxingSceneParam.Get("BoxingSelectBoxer", sceneParam =>
				{
					BoxingSelectBoxerParam param = sceneParam as BoxingSelectBoxerParam;
					Jalrinor.Cs.SingletonScript<YxThreadHandler>.GetInstance().Run<System.Collections.Generic.List<CareerManager.StatInfo>>(
				   		delegate(){
					   		CareerManager manager = new CareerManager(param.career);
					   		return manager.GetStatInfos();},
						delegate (System.Collections.Generic.List<CareerManager.StatInfo> result){
							UIRankListAdapter adapter = goPool.FindComponent<UIRankListAdapter>("Ranks");
							adapter.Items = result;
							adapter.Reset();
						});
				});
		} else {
			goPool.Find("rankspanel").SetActiveRecursively(false);
		}
		// Completion is signalled without waiting for the parameter or the stats.
		OnExecuteEnd (commander, obj);
	}
}
