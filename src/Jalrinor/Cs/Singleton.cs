using System;

namespace Jalrinor.Cs
{
	/// <summary>
	/// One instance per type, made on first use through its parameterless constructor, whatever its
	/// visibility.
	/// </summary>
	public class Singleton<T> where T : class
	{
		private static T instance;
		private static readonly object sync = new object();

		public static T GetInstance()
		{
			lock (sync) {
				if (instance == null) {
					instance = (T)Activator.CreateInstance(typeof(T), true);
				}
				return instance;
			}
		}
	}
}
