/*
 * Exercises the career and promotion logic inside a scene. Start builds a CareerManager on the
 * first stored career, then steps an eight-player Promotion four times. It logs the player list
 * after each step, and after the last step it also logs whether the promotion is done. In OnGUI,
 * each click on the Loop button plays one random fight for the manager's current player and logs
 * it. Below the button, a grid colors every player pairing by its stored result.
 */
using UnityEngine;
using Jalrinor.Excel.Bind;
using Jalrinor.Excel.Json;
using Jalrinor.Boxing;

public class CareerTest : MonoBehaviour
{

	private CareerManager cm;
	private GUIStyle style;
	private float btnLeft = 0f;
	private float btnRight = 100f;
	private float btnTop = 0f;
	private float btnBottom = 100f;
	private float width = 30f;
	private float height = 30f;
	private Texture2D texture;
	/// <summary>
	/// Indexed directly by a stored match result, so results must lie in 0–3 or the grid drawing
	/// throws.
	/// </summary>
	private Color[] resultColor = new Color[]{ Color.white, Color.green, Color.red, Color.blue};

	// Use this for initialization
	void Start ()
	{
		texture = new Texture2D (1, 1);
		style = new GUIStyle ();
		style.normal.textColor = Color.black;

		// Indexes the first returned career, so this fails with an index error if the database
		// returns none.
		cm = new CareerManager (BoxingSqlite.GetInstance ().GetCareers ()[0]);

		Promotion p = new Promotion ();
		p.Init (new int[]{ 1, 2, 3, 4, 5, 6, 7, 8 });
		p.onFight += OnFight;
		string msg = string.Empty;
		p.Next (new int[]{ 2 });
		msg = string.Empty;
		for (int i = 0; i < p.players.Count; i++) {
			msg += p.players [i];
		}
		Dev.Log.D (msg);

		p.Next (new int[]{ 2 });
		msg = string.Empty;
		for (int i = 0; i < p.players.Count; i++) {
			msg += p.players [i];
		}
		Dev.Log.D (msg);

		p.Next (new int[]{ 2 });
		msg = string.Empty;
		for (int i = 0; i < p.players.Count; i++) {
			msg += p.players [i];
		}
		Dev.Log.D (msg);

		p.Next (new int[]{ 2 });
		msg = string.Empty;
		for (int i = 0; i < p.players.Count; i++) {
			msg += p.players [i];
		}
		Dev.Log.D (p.IsDone () + msg);
	}

	private bool OnFight (int playerIndex, int opponentIndex)
	{
		return true;
	}

	void OnGUI ()
	{
		if (GUI.Button (new Rect (btnLeft, btnTop, btnRight - btnLeft, btnBottom - btnTop), "Loop")) {
			if (!cm.IsMatchDone ()) {
				int playerIndex = cm.PlayerIndex ();
				int opponentIndex = cm.NextOpponentIndex ();
				// Random.Range with int bounds excludes the maximum, so result is 1 or 2 and rand
				// is 0 or 1. Passing rand and 1 - rand gives one side 1 and the other 0.
				int result = UnityEngine.Random.Range (1, 3);
				int rand = UnityEngine.Random.Range (0, 2);
				cm.Fight (playerIndex, opponentIndex, result, rand, 1 - rand);
				Dev.Log.D ("playerIndex:" + playerIndex);
				Dev.Log.D ("opponentIndex:" + opponentIndex);
				Dev.Log.D ("result:" + result);
			} else {
				Dev.Log.D ("Match Done");
			}
		}
		// Draws only pairs with j < i, one cell per pair. For example, with 4 players the cells
		// are 1-0, 2-0, 2-1, 3-0, 3-1 and 3-2, placed at x = i*30+100 and y = j*30+100, below and
		// to the right of the button.
		for (int i = 0; i < cm.matchState.playerCount; i++) {
			for (int j = 0; j < i; j++) {
				int r = cm.matchState.matchResult [cm.matchState.MatchIndex (i, j)];
				DrawQuad (new Rect (i * width + btnRight, j * height + btnBottom, 1 * width, 1 * height), resultColor [r]);
				GUI.Label (new Rect (i * width + btnRight, j * height + btnBottom, 1 * width, 1 * height), i + "-" + j, style);
			}
		}
	}
	
	/// <summary>
	/// The one 1×1 texture is shared by every cell, so it is repainted and re-uploaded with Apply
	/// before each box. GUI.color stays set to the last cell's color afterwards.
	/// </summary>
	void DrawQuad (Rect position, Color color)
	{
		texture.SetPixel (0, 0, color);
		texture.Apply ();
		GUI.skin.box.normal.background = texture;
		GUI.color = color;
		GUI.Box (position, GUIContent.none);
	}
}
