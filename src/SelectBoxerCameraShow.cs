/*
 * Turns both player preview cameras on or off together, as set by the flag given at construction.
 */
using Jalrinor.Excel.Json;
using UnityEngine;

public class SelectBoxerCameraShow : BoxingCommand
{
	/// <summary>
	/// Whether the cameras are turned on.
	/// </summary>
	private bool show;
	
	public SelectBoxerCameraShow (bool show)
	{
		this.show = show;
	}
	
	public override void Execute (Commander commander, object obj)
	{
		Camera player1Camera = goPool.FindComponent <Camera>("Player1Camera");
		Camera player2Camera = goPool.FindComponent <Camera>("Player2Camera");
		player1Camera.enabled = show;
		player2Camera.enabled = show;
		// Both cameras always end in the same state.
		OnExecuteEnd (commander, obj);
	}
}
