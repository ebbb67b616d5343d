/*
 * Loads player one's boxer record from the SQLite store, runs an InitBoxerInfo command for
 * "player1" with it, and then fills the gym UI with the same record.
 */
using UnityEngine;

public class BoxerInit : BoxingCommand {

    public override void Execute(Commander commander, object obj)
    {
        BoxingSqlite boxingSqlite = BoxingSqlite.GetInstance();
		BoxerInfo player1Info = boxingSqlite.GetPlayerInfo();
		Jalrinor.Cs.SingletonScript<Commander>.GetInstance().Execute(new InitBoxerInfo("player1", player1Info));
		GymAdapter gymAdapter = goPool.FindComponent<GymAdapter>("_UI");
		gymAdapter.boxerInfo = player1Info;
		gymAdapter.SetInfo();
        OnExecuteEnd(commander, obj);
    }
}
