/*
 * Shows or hides the final-stats panel. To show it, the command reads the stored select-boxer
 * parameters, closes the other panels and popups, and assigns each boxer to its preview object. It
 * then fills each side's stats view and only after that calls Init on both boxers. Hiding only
 * closes the panel and finishes.
 */
using UnityEngine;

public class FinalStatsShow : BoxingCommand {

	private bool show;

	/// <summary>
	/// True builds the panel from the stored match data, and false only hides it and finishes at
	/// once.
	/// </summary>
	public FinalStatsShow(bool show) {
		this.show = show;
	}

	public override void Execute(Commander commander, object obj)
	{
		if (show) {
			// Both preview objects and both stats views are looked up before Get and captured by
			// the callback.
			GameObject leftPlayer = goPool.Find ("player1");
			GameObject rightPlayer = goPool.Find ("player2");

			RoundStatsAdapter.RoundStatsViewHolder player1Stats = goPool.FindComponent<FinalStatsAdapter>("FinalStats").player1Stats;
			RoundStatsAdapter.RoundStatsViewHolder player2Stats = goPool.FindComponent<FinalStatsAdapter>("FinalStats").player2Stats;
			BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(Jalrinor.Scenes.SceneParam sceneParam){
				BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;
				uiSwitcher.Show("finalstatspanel");
				uiSwitcher.HidePopup("championshippanel01");
				uiSwitcher.HidePopup("lock01");
				uiSwitcher.HidePopup("lock02");
				goPool.Find("videorewardpanel").SetActiveRecursively(false);
				goPool.Find("buckspanel").SetActiveRecursively(false);
				goPool.Find("shopspecialpanel").SetActiveRecursively(false);

				leftPlayer.GetComponent<InitializerBoxer>().boxerInfo = selectBoxerParam.player1Info;
				rightPlayer.GetComponent<InitializerBoxer>().boxerInfo = selectBoxerParam.player2Info;
				
				// Each side gets its own stats first and the opponent's second. Player one uses
				// playerStats[0] then [1], and player two uses [1] then [0].
				RoundStatsAdapter.SetView(player1Stats, selectBoxerParam.roundStats.playerStats[0], selectBoxerParam.roundStats.playerStats[1], selectBoxerParam.player1Info);
				RoundStatsAdapter.SetView(player2Stats, selectBoxerParam.roundStats.playerStats[1], selectBoxerParam.roundStats.playerStats[0], selectBoxerParam.player2Info);
				
				// Init runs with no argument, after the boxerInfo fields are assigned above.
				leftPlayer.GetComponent<InitializerBoxer>().Init();
				rightPlayer.GetComponent<InitializerBoxer>().Init();
				
				OnExecuteEnd(commander, obj);
			});
		} else {
			uiSwitcher.Hide("finalstatspanel");
			OnExecuteEnd(commander, obj);
		}
	}
}
