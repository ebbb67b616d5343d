using UnityEngine;

/// <summary>
/// SetLockedIcon makes the named icon active only while the given boxer is locked.
/// </summary>
public abstract class PlayerChange : BoxingCommand {
	public void SetLockedIcon(BoxerInfo boxerInfo, string iconName) {
		goPool.Find (iconName).SetActiveRecursively(boxerInfo.boxer.Locked);
	}
}
