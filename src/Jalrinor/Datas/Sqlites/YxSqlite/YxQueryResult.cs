using System.Collections.Generic;

namespace Jalrinor.Datas.Sqlites.YxSqlite
{
/// <summary>
/// The rows a query returned, each an array of column values in the order of Columns.
/// </summary>
public class YxQueryResult
{
	public string[] Columns;

	public List<object[]> Rows = new List<object[]> ();
}
}
