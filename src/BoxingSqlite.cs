using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Jalrinor.Datas.Sqlites.YxSqlite;
using Jalrinor.Excel.Bind;
using Jalrinor.Excel.Json;

/// <summary>
/// The game's database, Application.dataPath + "/boxing.db", built from Resources "Sql/boxing" when
/// the file has no tables. Tables are named as the row classes. Every call holds the lock, since worker
/// threads use it as well as the main thread; CloseConnection closes the file and the next call
/// opens it again.
/// </summary>
public class BoxingSqlite
{
	private static readonly object sLock = new object ();
	private static BoxingSqlite sBoxingSqlite;

	private readonly object dbLock = new object ();
	private readonly System.Random random = new System.Random ();
	private YxSqliteDatabase database;

	public static BoxingSqlite GetInstance ()
	{
		lock (sLock) {
			if (null == sBoxingSqlite) {
				sBoxingSqlite = new BoxingSqlite ();
			}
			return sBoxingSqlite;
		}
	}

	private YxSqliteDatabase Database ()
	{
		if (null == database) {
			database = new YxSqliteDatabase ();
			database.Open (Application.dataPath + "/boxing.db");
			if ((long)database.ExecuteQuery ("SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'").Rows [0] [0] == 0) {
				TextAsset sql = (TextAsset)Resources.Load ("Sql/boxing");
				database.ExecuteNonQuery (sql.text);
			}
		}
		return database;
	}

	private List<T> Select<T> (string where, Dictionary<string, object> parameters) where T : new()
	{
		lock (dbLock) {
			YxQueryResult result = Database ().ExecuteQuery ("SELECT * FROM " + typeof(T).Name + " " + where, parameters);
			List<T> rows = new List<T> ();
			foreach (object[] row in result.Rows) {
				rows.Add (RowBinder.Bind<T> (result.Columns, row));
			}
			return rows;
		}
	}

	private T SelectByUID<T> (string uid) where T : new()
	{
		List<T> rows = Select<T> ("WHERE UID = @uid", new Dictionary<string, object> { { "@uid", uid } });
		return rows.Count > 0 ? rows [0] : default(T);
	}

	public List<T> SelectAll<T> () where T : new()
	{
		return Select<T> ("ORDER BY rowid", null);
	}

	public BoxerInfo GetPlayerInfo ()
	{
		return new BoxerInfo (SelectAll<Player> () [0], SelectAll<Props> ());
	}

	public BoxerInfo RandomBoxer ()
	{
		List<Boxer> boxers = SelectAll<Boxer> ();
		lock (dbLock) {
			return new BoxerInfo (boxers [random.Next (boxers.Count)]);
		}
	}

	/// <summary>
	/// The player first, then every boxer in table order.
	/// </summary>
	public List<BoxerInfo> GetBoxerInfosWithPlayer ()
	{
		List<BoxerInfo> infos = new List<BoxerInfo> ();
		infos.Add (GetPlayerInfo ());
		foreach (Boxer boxer in SelectAll<Boxer> ()) {
			infos.Add (new BoxerInfo (boxer));
		}
		return infos;
	}

	public Boxer GetBoxer (string uid)
	{
		return SelectByUID<Boxer> (uid);
	}

	public Scene GetScene (string uid)
	{
		return SelectByUID<Scene> (uid);
	}

	public List<Scene> GetScenes ()
	{
		return SelectAll<Scene> ();
	}

	public List<Career> GetCareers ()
	{
		return Select<Career> ("ORDER BY No", null);
	}

	/// <summary>
	/// Saves the row by its UID, in the table named as its class (a Player goes to Player).
	/// </summary>
	private void Save (object row)
	{
		string sets = string.Empty;
		Dictionary<string, object> parameters = new Dictionary<string, object> ();
		foreach (FieldInfo field in row.GetType ().GetFields ()) {
			sets += (sets.Length > 0 ? ", " : string.Empty) + field.Name + " = @" + field.Name;
			parameters.Add ("@" + field.Name, field.GetValue (row));
		}
		lock (dbLock) {
			Database ().ExecuteNonQuery ("UPDATE " + row.GetType ().Name + " SET " + sets + " WHERE UID = @UID", parameters);
		}
	}

	public void Update (Boxer boxer)
	{
		Save (boxer);
	}

	public void Update (Scene scene)
	{
		Save (scene);
	}

	public void Update (Career career)
	{
		Save (career);
	}

	/// <summary>
	/// The manager keeps career.Progress up to date, so saving its career row keeps the progress.
	/// </summary>
	public void Update (CareerManager manager)
	{
		Save (manager.career);
	}

	private void Increase (string uid, int count)
	{
		lock (dbLock) {
			Database ().ExecuteNonQuery ("UPDATE Remaining SET Count = Count + @count WHERE UID = @uid",
				new Dictionary<string, object> { { "@count", count }, { "@uid", uid } });
		}
	}

	public void IncreaseCoins (int count)
	{
		Increase ("Coins", count);
	}

	public void IncreaseBucks (int count)
	{
		Increase ("Bucks", count);
	}

	/// <summary>
	/// Opens the file, building the database when its tables are missing.
	/// </summary>
	public void OpenConnection ()
	{
		lock (dbLock) {
			Database ();
		}
	}

	public void CloseConnection ()
	{
		lock (dbLock) {
			if (null != database) {
				database.Close ();
				database = null;
			}
		}
	}
}
