using System;
using System.Globalization;
using System.Reflection;

namespace Jalrinor.Excel.Bind
{
/// <summary>
/// Fills an object's public fields from a query row, matching column names to field names.
/// A NULL value leaves the field at its default.
/// </summary>
public static class RowBinder
{
	public static T Bind<T> (string[] columns, object[] row) where T : new()
	{
		T obj = new T ();
		for (int i = 0; i < columns.Length; i++) {
			FieldInfo field = typeof(T).GetField (columns [i]);
			if (row [i] is DBNull) {
				continue;
			}
			field.SetValue (obj, Convert.ChangeType (row [i], field.FieldType, CultureInfo.InvariantCulture));
		}
		return obj;
	}
}
}
