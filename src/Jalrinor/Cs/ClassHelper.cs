using System.Reflection;
using System.Text;

namespace Jalrinor.Cs
{
	public static class ClassHelper
	{
		/// <summary>
		/// The type name and each public field with its value, e.g. "Item {time=..., session=123}".
		/// </summary>
		public static string ToString(object obj)
		{
			StringBuilder text = new StringBuilder(obj.GetType().Name).Append(" {");
			FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
			for (int i = 0; i < fields.Length; i++) {
				if (i > 0) {
					text.Append(", ");
				}
				text.Append(fields[i].Name).Append('=').Append(fields[i].GetValue(obj));
			}
			return text.Append('}').ToString();
		}
	}
}
