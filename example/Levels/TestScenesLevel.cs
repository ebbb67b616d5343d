using System;
using UnityEngine;

/// <summary>
/// The test scenes: one level each, named as its scene, holding an object of that name with the scene's
/// component and the references its scene sets.
/// </summary>
public static class TestScenesLevel
{
	public static void Register()
	{
		Scene<CareerTest>();
		Scene<FinalsTest>();
		Scene<EventTest>();
		Scene<SqliteTest>();
		Scene<TimeTest>();
		Scene<StoreTest>();
		// SingletonTest lives in this scene; its Restart reloads level 0, the level the host started on.
		Scene<DontDestroyTest>();
		Scene<TextureTest>();
		Scene<MathTest>();
		Scene<SoundTest>();
		Scene<WalkTest>(test => {
			Clips(test.gameObject, "walk_front", "idle_normal");
			test.walk = true;
		});
		Scene<RandomAnimationTest>(test => Clips(test.gameObject, "cheersit_01", "cheerstand_01", "watchcheer_01", "watchsit_01", "watchstand_01"));
		Scene<CharacterTest>(test => test.gameObject.AddComponent<CharacterController>());
		Scene<DragTest>(test => test.gameObject.AddComponent<BoxCollider>());
		Scene<ComponentTest>(test => test.gameObject.AddComponent<UIPanel>());
		Scene<ReplaceTextureTest>(test => test.go = Host.Make("Plane", null, typeof(MeshFilter), typeof(MeshRenderer)));
		Scene<ResTest>(test => test.smr = Host.Make<SkinnedMeshRenderer>("Body", test.gameObject));
		Scene<UVTest>(test => {
			test.gameObject.AddComponent<MeshRenderer>();
			var quad = MakeMesh(new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0), new Vector3(1, 1, 0));
			quad.uv = new Vector2[] { new Vector2(0, 0), new Vector2(1, 0), new Vector2(0, 1), new Vector2(1, 1) };
			test.gameObject.AddComponent<MeshFilter>().sharedMesh = quad;
			test.set = true;
		});
		Scene<MeshTest>(test => {
			// The whole boxer holds two body vertices and the old head's two; the new head sits higher.
			test.oldHead = Part("OldHead", MakeMesh(new Vector3(0, 2, 0), new Vector3(1, 2, 0)));
			test.newHead = Part("NewHead", MakeMesh(new Vector3(0, 3, 0), new Vector3(1, 3, 0)));
			test.all = Part("All", MakeMesh(new Vector3(0, 0, 0), new Vector3(1, 2, 0), new Vector3(1, 0, 0), new Vector3(0, 2, 0)));
		});
		Scene<GalleryTest>(test => {
			test.gameObject.AddComponent<UIStretch>();
			test.transform.position = new Vector3(3, 0, 0);
			test.uiCamera = Host.Make("UICamera", null, typeof(Camera));
			test.uiCamera.transform.position = new Vector3(-1, 0, 0);
		});
		// PhysicsTest's Rigidbody comes with it (RequireComponent).
		Scene<PhysicsTest>(test => {
			test.target = Host.Make("Target", null);
			test.target.transform.position = new Vector3(10, 0, 0);
		});
		Scene<ColliderTest>(test => {
			test.target = Host.Make<Rigidbody>("Target", null);
			test.force = new Vector3(0, 0, 100);
		});
	}

	private static void Scene<T>(Action<T> set = null) where T : Component
	{
		Engine.RegisterLevel(typeof(T).Name, () => {
			var test = Host.Make<T>(typeof(T).Name, null);
			if (set != null) set(test);
		});
	}

	private static void Clips(GameObject go, params string[] clips)
	{
		var animation = go.AddComponent<Animation>();
		foreach (var clip in clips) animation.AddClip(clip);
	}

	private static Mesh MakeMesh(params Vector3[] vertices)
	{
		var mesh = new Mesh();
		mesh.vertices = vertices;
		return mesh;
	}

	private static GameObject Part(string name, Mesh mesh)
	{
		var go = Host.Make(name, null, typeof(SkinnedMeshRenderer));
		go.GetComponent<SkinnedMeshRenderer>().sharedMesh = mesh;
		return go;
	}
}
