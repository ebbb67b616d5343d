using UnityEngine;

/// <summary>
/// The device's class: high with at least 1 GB of memory.
/// </summary>
public static class SysInfoManager
{
	public static bool SysLevelHigh {
		get { return SystemInfo.systemMemorySize >= 1024; }
	}
}
