/*
 * Builds the BoxingSelectBoxer level by creating each object through Host.Make, which puts it
 * under the given parent, and by filling the adapters' label fields with the labels it makes. Each
 * group hangs under its own camera or panel. A panel is switched off only after its children are
 * made, so one SetActive(false) hides everything under it. Corner, RankList and Stats make the
 * repeated label sets. Dialog is shared with MainMenuLevel for its locked-career dialog.
 */
using UnityEngine;

/// <summary>
/// BoxingSelectBoxer: the ring choice, the boxer choice, the standings and the final stats, the two
/// boxer models with their cameras, the locked dialogs, and the shop and currency panels.
/// </summary>
public static class SelectBoxerLevel
{
	public static void Build()
	{
		Host.Make("black", null, typeof(UIPanel)).SetActive(false);
		// The models are root objects named player1 and player2 and have no camera of their own;
		// Host.Find reaches them by these names.
		Boxer("player1");
		Boxer("player2");
		Host.Make("Player1Camera", null, typeof(Camera));
		Host.Make("Player2Camera", null, typeof(Camera));
		Host.Make("RenderBoxer1", null, typeof(RenderBoxer));
		Host.Make("RenderBoxer2", null, typeof(RenderBoxer));

		// The ring choice: the rings' gallery and the two round choosers.
		var sceneCamera = Host.Make("UI_SelecScene_Camera", null, typeof(Camera));
		var ringPanel = Host.Make("selectringpanel", sceneCamera, typeof(UIPanel));
		var scene = Host.Make<SceneAdapter>("Scene", ringPanel);
		scene.roundCountLabel = Host.Make<UILabel>("roundcount", ringPanel);
		scene.roundTimeLabel = Host.Make<UILabel>("roundtime", ringPanel);
		// Only the panel with the round labels goes off; sceneItemPanel and its gallery are never
		// switched off here.
		ringPanel.SetActive(false);
		var gallery = Host.Make<UIGallery>("scene_uigallery", Host.Make("sceneItemPanel", sceneCamera, typeof(UIPanel)));
		gallery.sceneAdapter = scene;
		gallery.label = Host.Make<UILabel>("ringname", gallery.gameObject);

		// The boxer choice: each corner's selector and stats, its arrows and lock icon.
		var boxerCamera = Host.Make("UI_SelecBoxer_Camera", null, typeof(Camera));
		var boxerPanel = Host.Make("selectboxerpanel", boxerCamera, typeof(UIPanel));
		var namePanel1 = Host.Make("namepanel01", boxerPanel, typeof(UIPanel));
		var namePanel2 = Host.Make("namepanel02", boxerPanel, typeof(UIPanel));
		Corner("UIPlayer1", boxerPanel, namePanel1);
		Corner("UIPlayer2", boxerPanel, namePanel2);
		// Makes arrows01 to arrows08; the "0" prefix holds only while i stays a single digit.
		// Arrows 3, 4, 7 and 8 each get an inv_arrows child under them, for example inv_arrows03
		// under arrows03.
		for (int i = 1; i <= 8; i++) {
			var arrows = Host.Make("arrows0" + i, boxerPanel, typeof(UISprite), typeof(BoxCollider));
			if (i == 3 || i == 4 || i == 7 || i == 8) Host.Make("inv_arrows0" + i, arrows, typeof(UISprite), typeof(BoxCollider));
		}
		// The lock icons lie outside the panel: every screen hides them itself.
		foreach (var name in new[] { "lock01", "lock02" }) {
			var lockIcon = Host.Make<UISprite>(name, boxerCamera);
			lockIcon.spriteName = "lock";
			lockIcon.gameObject.SetActive(false);
		}
		var championship = Host.Make("championshippanel01", boxerCamera, typeof(UIPanel));
		Host.Make("career_label", championship, typeof(UISprite));
		championship.SetActive(false);
		// Corner has already put each corner's name label in these panels. Switching them off
		// hides those labels, while the stat labels under the UIPlayer objects stay as set until
		// boxerPanel goes off.
		namePanel1.SetActive(false);
		namePanel2.SetActive(false);
		Host.Make("championshippanel02", boxerCamera, typeof(UIPanel)).SetActive(false);
		Host.Make("championshippanel03", boxerCamera, typeof(UIPanel)).SetActive(false);
		boxerPanel.SetActive(false);

		// The standings: this career's (Ranks) and the next one's (Career).
		var rankCamera = Host.Make("UI_Rank_Camera", null, typeof(Camera));
		var ranksPanel = Host.Make("rankspanel", rankCamera, typeof(UIPanel));
		// Both lists are built the same way and differ only by name and panel: Ranks under
		// ranksdragpanel, Career under ranksdragpanelnext.
		RankList("Ranks", Host.Make("ranksdragpanel", ranksPanel, typeof(UIPanel)));
		ranksPanel.SetActive(false);
		var nextPanel = Host.Make("rankspanelnext", rankCamera, typeof(UIPanel));
		RankList("Career", Host.Make("ranksdragpanelnext", nextPanel, typeof(UIPanel)));
		nextPanel.SetActive(false);

		// The final stats: each boxer's stats view, its name in its name panel.
		var finalPanel = Host.Make("finalstatspanel", null, typeof(UIPanel));
		var finalStats = Host.Make<FinalStatsAdapter>("FinalStats", finalPanel);
		// The player number suffixes every label name ("stats_thrown1", "stats_thrown2"), so the
		// two holders never share a name in Host.Find.
		finalStats.player1Stats = Stats("1", Host.Make("namepanel03", finalPanel, typeof(UIPanel)), finalStats.gameObject);
		finalStats.player2Stats = Stats("2", Host.Make("namepanel04", finalPanel, typeof(UIPanel)), finalStats.gameObject);
		Host.Make("championshippanel05", finalPanel, typeof(UIPanel));
		finalPanel.SetActive(false);
		Host.Make("careerdonepanel", null, typeof(UIPanel)).SetActive(false);

		var ui = Host.Make("_UI", null, typeof(BoxingUIEpic));
		var lockCamera = Host.Make("UI_Lock_Camera", null, typeof(Camera));
		// Both locked dialogs sit under the one lock camera, and their handlers sit under _UI. The
		// last argument names the buttons, as in btn_unlock_boxer and btn_close_ring.
		Dialog("lockedboxerpanel", lockCamera, Host.Make("lockedboxerhandler", ui, typeof(UIHandlerLockedBoxer)), "boxer");
		Dialog("ringlockedpanel", lockCamera, Host.Make("lockedringhandler", ui, typeof(UIHandlerLockedScene)), "ring");
		MainMenuLevel.Shop();
	}

	private static void Boxer(string name)
	{
		Host.Make(name, null, typeof(SkinnedMeshRenderer), typeof(InitializerBoxer));
	}

	private static void Corner(string name, GameObject panel, GameObject namePanel)
	{
		// UIPlayerSelector and SelectBoxerAdapter share one object, so the power, resistance,
		// speed and stamina labels lie under the selector. The name label goes to the separate
		// name panel.
		var adapter = Host.Make(name, panel, typeof(UIPlayerSelector), typeof(SelectBoxerAdapter)).GetComponent<SelectBoxerAdapter>();
		adapter.nameLabel = Host.Make<UILabel>(name + "_name", namePanel);
		adapter.powerLabel = Host.Make<UILabel>(name + "_power", adapter.gameObject);
		adapter.resistanceLabel = Host.Make<UILabel>(name + "_resistance", adapter.gameObject);
		adapter.speedLabel = Host.Make<UILabel>(name + "_speed", adapter.gameObject);
		adapter.staminaLabel = Host.Make<UILabel>(name + "_stamina", adapter.gameObject);
	}

	private static void RankList(string name, GameObject panel)
	{
		var list = Host.Make(name, panel, typeof(UIRankListAdapter));
		// The list's rows are made as its children, from name_row01 to name_row08, for example
		// Ranks_row03.
		for (int i = 1; i <= 8; i++) Host.Make(name + "_row0" + i, list, typeof(UILabel));
	}

	private static RoundStatsAdapter.RoundStatsViewHolder Stats(string player, GameObject namePanel, GameObject view)
	{
		// The holder is a plain object and not a component; it only gathers the four labels that
		// FinalStatsAdapter is given.
		var holder = new RoundStatsAdapter.RoundStatsViewHolder();
		holder.name = Host.Make<UILabel>("stats_name" + player, namePanel);
		holder.thrown = Host.Make<UILabel>("stats_thrown" + player, view);
		holder.landed = Host.Make<UILabel>("stats_landed" + player, view);
		holder.received = Host.Make<UILabel>("stats_received" + player, view);
		return holder;
	}

	/// <summary>
	/// A locked dialog, off until asked for, with its unlock and close buttons (btn_unlock_WHAT,
	/// btn_close_WHAT) reaching its handler.
	/// </summary>
	internal static void Dialog(string name, GameObject parent, GameObject handler, string what)
	{
		// Both buttons are made before the dialog goes off, so they start hidden with it. Each
		// button sends its own name to the handler.
		var dialog = Host.Make(name, parent, typeof(UIPanel));
		Host.Button("btn_unlock_" + what, dialog, handler);
		Host.Button("btn_close_" + what, dialog, handler);
		dialog.SetActive(false);
	}
}
