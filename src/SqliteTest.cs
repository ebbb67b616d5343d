/*
 * Opens boxing.db in the data folder, runs thirty iterations inside one begin/end transaction, and
 * closes the database when destroyed.
 */
using UnityEngine;
using Jalrinor.Datas.Sqlites.YxSqlite;


public class SqliteTest : MonoBehaviour
{
	private YxSqliteDatabase yxSqliteDatabase;

	void Start ()
	{
		yxSqliteDatabase = new YxSqliteDatabase ();
		yxSqliteDatabase.Open (Application.dataPath + "/boxing.db");
		yxSqliteDatabase.ExecuteNonQuery ("begin");
		for (int i = 0; i < 30; i++) {
			YxQueryResult result = yxSqliteDatabase.ExecuteQuery ("SELECT EXISTS(SELECT * FROM Boxer WHERE UID=\"Boxer_100000\")");
			// The EXISTS check yields 0 or 1 as a long. While Boxer_100000 is absent, each
			// iteration renames Boxer_i to '123'.
			if ((long)result.Rows [0] [0] == 0) {
				yxSqliteDatabase.ExecuteQuery ("UPDATE Boxer SET Name='123' WHERE UID='Boxer_" + i + "'");
			}
		}
		yxSqliteDatabase.ExecuteNonQuery ("end");

	}

	void OnDestroy ()
	{
		if (yxSqliteDatabase != null) {
			yxSqliteDatabase.Close ();
		}
	}

}
