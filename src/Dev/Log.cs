using UnityEngine;

namespace Dev
{
	/// <summary>
	/// The game's log: debug lines and errors both go to the engine's log.
	/// </summary>
	public static class Log
	{
		public static void D(object message)
		{
			Debug.Log(message);
		}

		public static void E(object message)
		{
			Debug.Log(message);
		}
	}
}
