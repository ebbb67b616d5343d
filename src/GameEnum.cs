/// <summary>
/// 游戏状态
/// </summary>
public enum GameState
{
	/// <summary>
	/// Members have no explicit values, so reordering them changes any stored integers.
	/// </summary>
	ShowTime,
	Playing,
	Pause,
	Recover,
	Rest,
	Over
}

/// <summary>
/// 回合摄影机切换
/// </summary>
public enum PlayingView
{
	/// <summary>
	/// 玩家1做摄影机
	/// </summary>
	UsePlayer1,
	/// <summary>
	/// 玩家2摄影机
	/// </summary>
	UsePlayer2,
	/// <summary>
	/// 没有摄影机
	/// </summary>
	None
}

/// <summary>
/// Progress reports a fraction; its range is set by the caller.
/// </summary>
public delegate void ProgressUpdateDelegate (string msg, float progress);
// 定义进度回调事件，通知进度

public enum MB_ObjsToCombineTypes
{
	prefabOnly,
	sceneObjOnly,
	dontCare
}
