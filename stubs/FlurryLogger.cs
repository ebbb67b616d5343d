// Stand-in for the analytics plug-in: records each event and its values through Debug.Log.
using UnityEngine;

public static class FlurryLogger
{
	private static void Log(string evt, params object[] values) { Debug.Log("Flurry: " + evt + " " + string.Join(",", values)); }

	public static void Career_Win_First(int careerIndex) { Log("Career_Win_First", careerIndex); }
	public static void Career_Fight_Failed(int careerIndex) { Log("Career_Fight_Failed", careerIndex); }
	public static void All_Fight_Win(string mode, string opponent, string resultType) { Log("All_Fight_Win", mode, opponent, resultType); }
	public static void All_Fight_Failed(string mode, string opponent, string resultType) { Log("All_Fight_Failed", mode, opponent, resultType); }
	public static void Shop_Open(string from) { Log("Shop_Open", from); }
	public static void Event(string evt, params object[] values) { Log(evt, values); }
}
