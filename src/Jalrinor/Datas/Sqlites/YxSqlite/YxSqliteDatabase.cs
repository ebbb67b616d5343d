/*
 * Wraps one Mono.Data.Sqlite connection: Open must come before any query and Close ends it; both
 * Execute methods build their command through CreateCommand, which binds the named parameters, and
 * dispose that command once it has run.
 */
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace Jalrinor.Datas.Sqlites.YxSqlite
{
/// <summary>
/// One connection to an SQLite file. Parameters are passed by name, e.g. "@uid".
/// </summary>
public class YxSqliteDatabase
{
	private SqliteConnection connection;

	public void Open (string path)
	{
		// The path is appended to the connection string, e.g. "data.db" becomes
		// "URI=file:data.db".
		connection = new SqliteConnection ("URI=file:" + path);
		connection.Open ();
	}

	public void Close ()
	{
		connection.Close ();
		connection.Dispose ();
		// After this, a fresh Open is needed before the next query.
		connection = null;
	}

	public int ExecuteNonQuery (string sql)
	{
		return ExecuteNonQuery (sql, null);
	}

	public int ExecuteNonQuery (string sql, Dictionary<string, object> parameters)
	{
		using (SqliteCommand command = CreateCommand (sql, parameters)) {
			return command.ExecuteNonQuery ();
		}
	}

	public YxQueryResult ExecuteQuery (string sql)
	{
		return ExecuteQuery (sql, null);
	}

	public YxQueryResult ExecuteQuery (string sql, Dictionary<string, object> parameters)
	{
		YxQueryResult result = new YxQueryResult ();
		using (SqliteCommand command = CreateCommand (sql, parameters))
		using (SqliteDataReader reader = command.ExecuteReader ()) {
			// Column names are read before the first Read, so they are filled even when no row
			// comes back.
			result.Columns = new string[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++) {
				result.Columns [i] = reader.GetName (i);
			}
			while (reader.Read ()) {
				object[] row = new object[reader.FieldCount];
				// GetValues fills the array in column order, matching Columns.
				reader.GetValues (row);
				result.Rows.Add (row);
			}
		}
		return result;
	}

	private SqliteCommand CreateCommand (string sql, Dictionary<string, object> parameters)
	{
		SqliteCommand command = connection.CreateCommand ();
		command.CommandText = sql;
		if (parameters != null) {
			foreach (KeyValuePair<string, object> p in parameters) {
				command.Parameters.Add (new SqliteParameter (p.Key, p.Value));
			}
		}
		return command;
	}
}
}
