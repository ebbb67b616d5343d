/*
 * Loads game and test scenes and checks what they show, log and do to textures, meshes and bodies.
 * Open resets the world, appends every logged text to the log list and then loads the level, so
 * later Host.Load calls within a fact keep adding to that same list. On and Text read whether a
 * named object is active and what its label says. Texture builds a texture whose red channel is a
 * function of x and y, and the two texture facts compare scaled or copied pixels against such
 * functions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalrinor.Boxing.Stores;
using UnityEngine;
using Xunit;

public class MiscTests
{
	/// <summary>
	/// xUnit makes a new instance per fact, so each fact starts with an empty log.
	/// </summary>
	private readonly List<string> log = new List<string>();

	private void Open(string level)
	{
		World.Fresh(level);
		Application.RegisterLogCallback((text, stack, type) => log.Add(text));
		Host.Load(level);
	}

	/// <summary>
	/// activeInHierarchy is false when the object or any parent is inactive.
	/// </summary>
	private static bool On(string name) { return Host.Find(name).activeInHierarchy; }

	private static string Text(string name) { return Host.Find(name).GetComponent<UILabel>().text; }

	[Fact]
	public void BoxerProfileIntroducesTheDressedPlayerAndItsTutorialOnce()
	{
		Open("BoxingBoxer");
		// Two seconds give the profile panel time for its intro, after which the tutorial appears.
		Host.Run(2f);
		Assert.Equal(BoxingUIEpic.CharacterName.BoxerProfile, BoxingUIEpic.GetInstance().Current.Name);
		foreach (var name in new[] { "profilecustomizationpanel", "titlepanelprofile", "beltframe01", "profilepanel01", "player1" })
			Assert.True(On(name), name);
		foreach (var name in new[] { "skilllockedpanel", "videorewardpanel", "energypanel", "energynotificationpanel", "UI_Tutorial_GymMain" })
			Assert.False(On(name), name);
		Assert.Contains("Sound play: music_menu", log);
		// Player 1 and the gym panel come from the player's row.
		var player = Host.Find("player1");
		Assert.Equal("Player", player.GetComponent<InitializerBoxer>().boxerInfo.boxer.UID);
		Assert.Equal("Body_02", player.renderer.material.mainTexture.name);
		Assert.Equal("Player", Text("gym_name"));
		// Power 45 and stamina 130 are the values of the player's row in fresh data.
		Assert.Equal("45", Text("gym_power"));
		Assert.Equal("130", Text("gym_stamina"));
		// The tutorial plays after the panel's intro, and only until it has been seen.
		Assert.True(On("UI_Tutorial_Profile"));
		// Showing the tutorial sets this flag, so the reload below does not show it again.
		Assert.True(BoxingPref.GetInstance().tutorialProfileMain);
		Host.Load("BoxingBoxer");
		Host.Run(2f);
		Assert.False(On("UI_Tutorial_Profile"));
		Assert.True(On("profilepanel01"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TestScenesDoWhatTheirFilesSay()
	{
		Open("ReplaceTextureTest");
		// ReplaceTextureTest: a copy of the diffuse map on the plane, the asset left as it is.
		var diffuse = (Texture2D)Resources.Load("Textures/Diffuse Map");
		var replaced = (Texture2D)Host.Find("Plane").renderer.material.mainTexture;
		// The plane gets a copy at 1024 wide, and the loaded asset is not that object.
		Assert.NotSame(diffuse, replaced);
		Assert.Equal(1024, replaced.width);

		// TextureTest: the body scaled to 512x512, the eyes to 64x64.
		Host.Load("TextureTest");
		// After TextureTest the same asset object measures 512, so that scene scales the asset
		// itself.
		Assert.Equal(512, diffuse.width);
		Assert.Equal(64, ((Texture2D)Resources.Load("Textures/eyes")).width);

		// UVTest: every uv of the filter's mesh doubled.
		Host.Load("UVTest");
		// Doubled from (1, 1) to (2, 2).
		Assert.Equal(new Vector2(2, 2), Host.Find("UVTest").GetComponent<MeshFilter>().mesh.uv[3]);

		// MeshTest: the old head's vertices of the whole boxer moved to the new head's; both heads gone.
		Host.Load("MeshTest");
		var all = GameObject.Find("All").GetComponent<SkinnedMeshRenderer>().sharedMesh.vertices;
		Assert.Equal(new Vector3(0, 0, 0), all[0]);
		Assert.Equal(new Vector3(1, 3, 0), all[1]);
		Assert.Equal(new Vector3(0, 3, 0), all[3]);
		Assert.Null(GameObject.Find("OldHead"));
		Assert.Null(GameObject.Find("NewHead"));

		// TimeTest: the item's time is the next 12:00 or 24:00.
		Host.Load("TimeTest");
		var next = BgTimer.GetNext12();
		Assert.Contains(next.Ticks.ToString(), log);
		// The next time on the hour with hour 0 or 12, later than now and at most 12 hours away.
		Assert.True(next > DateTime.Now && next <= DateTime.Now.AddHours(12) && next.Minute == 0 && next.Hour % 12 == 0);

		// StoreTest: billing answers unpaid, nothing is bought.
		Host.Load("StoreTest");
		Assert.Contains("Billing: Props_10 unpaid", log);
		Assert.Contains("Billing: Props_11 unpaid", log);
		// Billing answered unpaid, so both coefficients keep their defaults.
		Assert.Equal(1f, BoxingPref.GetInstance().coefPlayReward);
		Assert.Equal(1, BoxingPref.GetInstance().coefTrainingTimes);

		// SoundTest: its seven effects, none while sound is off.
		Host.Load("SoundTest");
		var effects = new[] { "fx_spectators", "fx_step", "fx_button", "fx_left_hook", "fx_menu_popout", "fx_lose", "fx_locked" };
		Assert.Equal(effects.Select(e => "Sound play: " + e), log.Where(l => l.StartsWith("Sound play")));
		BoxingPref.GetInstance().soundOn = false;
		Host.Load("SoundTest");
		// Still seven: the second load with sound off played none.
		Assert.Equal(7, log.Count(l => l.StartsWith("Sound play")));

		// GalleryTest: the stretch follows the distance to the UI camera; WalkTest walks.
		Host.Load("GalleryTest");
		Assert.Equal(4f, Host.Find("GalleryTest").GetComponent<UIStretch>().relativeSize.x);
		Host.Load("WalkTest");
		Assert.True(Host.Find("WalkTest").animation.IsPlaying("walk_front"));

		// RandomAnimationTest picks a clip at 2 s; CharacterTest and PhysicsTest move; ColliderTest pushes once.
		Host.Load("RandomAnimationTest");
		Host.Run(2);
		Assert.True(Host.Find("RandomAnimationTest").animation.isPlaying);
		Host.Load("CharacterTest");
		Assert.True(Host.Find("CharacterTest").transform.position.z < -0.2f);
		Host.Load("PhysicsTest");
		Assert.Equal(new Vector3(10, 0, 0), Host.Find("PhysicsTest").rigidbody.velocity);
		Assert.True(Host.Find("PhysicsTest").transform.position.x > 4);
		Host.Load("ColliderTest");
		var pusher = Host.Find("ColliderTest").GetComponent<ColliderTest>();
		// The component clears add after pushing once, leaving the target moving at 2 along z.
		pusher.add = true;
		Host.Run(0.5f);
		Assert.False(pusher.add);
		Assert.Equal(new Vector3(0, 0, 2), pusher.target.velocity);

		// MathTest, ResTest, ComponentTest, DragTest.
		Host.Load("MathTest");
		Assert.Contains("3", log);
		Host.Load("ResTest");
		Assert.Equal("Body_03", Host.Find("Body").renderer.material.mainTexture.name);
		Host.Load("ComponentTest");
		Assert.NotNull(Host.Find("ComponentTest").GetComponent<ComponentTest>().mUIPanel);
		Host.Load("DragTest");
		Host.Find("DragTest").SendMessage("OnDrag", new Vector2(1, 2));
		// The Vector2 is written with one decimal place.
		Assert.Contains("OnDrag:(1.0, 2.0)", log);
		Assert.Empty(Engine.Errors);
	}

	private class Listener : PropsListener
	{
		public string heard = "";
		public void OnBuySuccess() { heard += "success "; }
		public void OnBuyFail() { heard += "fail "; }
	}

	[Fact]
	public void StoreItemsAreBoughtWhenBillingPays()
	{
		Open("StoreTest");
		var vip = new GymVIPA();
		// Row 11 is the twelfth Props row, matched with Props_11, which billing is now told to
		// pay.
		vip.SetProps(BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.Props>()[11]);
		var listener = new Listener();
		Billing.SetPaid("Props_11");
		vip.Buy(listener, BoxingStore.GetInstance());
		Assert.Equal("success ", listener.heard);
		Assert.Equal(2, BoxingPref.GetInstance().coefTrainingTimes);
		// A paid purchase doubles the training times and halves the training cost.
		Assert.Equal(0.5f, BoxingPref.GetInstance().coefTrainingCost);
	}

	private static Texture2D Texture(int width, int height, Func<int, int, float> red)
	{
		var tex = new Texture2D(width, height);
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++) tex.SetPixel(x, y, new Color(red(x, y), 0, 0, 1));
		return tex;
	}

	[Fact]
	public void BilinearScalingBlendsBetweenTheCorners()
	{
		// Corners are 0, 0.3, 0.6 and 0.9; scaling to 4x4 puts the end pixels on those corners and
		// spaces the rest evenly, so pixel (x, y) reads 0.1x + 0.2y, for example (3, 3) gives 0.9.
		var tex = Texture(2, 2, (x, y) => 0.3f * x + 0.6f * y);
		TextureScale.Bilinear(tex, 4, 4);
		Assert.Equal(4, tex.width);
		Assert.Equal(4, tex.height);
		for (int y = 0; y < 4; y++)
			for (int x = 0; x < 4; x++) Assert.Equal(0.1f * x + 0.2f * y, tex.GetPixel(x, y).r, 4);
	}

	[Fact]
	public void RegionCopyReplacesOnlyTheBlock()
	{
		var dst = Texture(4, 4, (x, y) => 0);
		var src = Texture(4, 4, (x, y) => (y * 4 + x + 1) / 16f);
		// Copies the 2x2 block at (0, 2) of src to (2, 1) of dst; for example dst (2, 1) gets src
		// (0, 2), which is (2*4+0+1)/16 = 9/16.
		Texture2DHelper.replaceTexture2D(dst, src, 2, 1, 0, 2, 2, 2);
		for (int y = 0; y < 4; y++)
			for (int x = 0; x < 4; x++) {
				bool inBlock = x >= 2 && y >= 1 && y <= 2;
				// Pixels outside the block keep the 0 they started with.
				Assert.Equal(inBlock ? src.GetPixel(x - 2, y + 1).r : 0f, dst.GetPixel(x, y).r);
			}
	}
}
