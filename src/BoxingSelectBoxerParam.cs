/*
 * Carries data into the boxer-selection scene: a scene type, both boxers' info, an optional
 * career, game results, round statistics and referees.
 */
using System.Collections.Generic;

using Jalrinor.Excel.Json;
using DigitalOpus.MB.Core;

public class BoxingSelectBoxerParam : BoxingSceneParam
{
	/// <summary>
	/// 该值不为空的话，玩家将进入生涯模式，PlayerInfo将为空
	/// </summary>
	public Career career;
	public SceneType sceneType;
	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	public GameResults gameResults;
	public RoundStats roundStats;
	public List<Referee> referees;
}
