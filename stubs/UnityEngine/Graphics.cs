// Stand-in for the Unity engine's assets and components: textures hold real pixel arrays, meshes real arrays;
// nothing is drawn. Animation records the clip it plays; rigidbodies are moved by their velocity each frame.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
	}

	public class Texture2D : Texture
	{
		private Color[] pixels;
		public TextureFormat format { get; private set; }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) {}
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.format = format;
			Resize(width, height);
		}

		// A blank texture of the PNG's size and format, read from its header.
		internal static Texture2D FromPng(byte[] png)
		{
			Func<int, int> int32 = i => png[i] << 24 | png[i + 1] << 16 | png[i + 2] << 8 | png[i + 3];
			return new Texture2D(int32(16), int32(20), png[25] == 2 ? TextureFormat.RGB24 : TextureFormat.RGBA32, true);
		}

		public bool Resize(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
			return true;
		}

		/// <summary>
		/// Out-of-range coordinates throw or read from another row here, where Unity clamps or
		/// repeats them by the texture's wrap mode.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[y * width + x]; }
		public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var block = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(pixels, (y + j) * width + x, block, j * blockWidth, blockWidth);
			return block;
		}
		public void SetPixels(Color[] colors) { SetPixels(0, 0, width, height, colors); }
		public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
		{
			if (colors.Length < blockWidth * blockHeight || x + blockWidth > width || y + blockHeight > height)
				throw new UnityException("Texture2D.SetPixels: the block does not fit");
			for (int j = 0; j < blockHeight; j++)
				Array.Copy(colors, j * blockWidth, pixels, (y + j) * width + x, blockWidth);
		}
		public void Apply() {}

		protected override Object Copy()
		{
			var copy = (Texture2D)base.Copy();
			copy.pixels = GetPixels();
			return copy;
		}
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Material() {}
		public Material(Material source) { mainTexture = source.mainTexture; color = source.color; name = source.name; }
	}

	public class Mesh : Object
	{
		private Vector3[] vertices_ = new Vector3[0];
		private Vector2[] uv_ = new Vector2[0];
		public Bounds bounds;
		public Vector3[] vertices { get { return (Vector3[])vertices_.Clone(); } set { vertices_ = (Vector3[])value.Clone(); } }
		public Vector2[] uv { get { return (Vector2[])uv_.Clone(); } set { uv_ = (Vector2[])value.Clone(); } }

		public void RecalculateBounds()
		{
			if (vertices_.Length == 0) { bounds = new Bounds(); return; }
			var min = new Vector3(vertices_.Min(v => v.x), vertices_.Min(v => v.y), vertices_.Min(v => v.z));
			var max = new Vector3(vertices_.Max(v => v.x), vertices_.Max(v => v.y), vertices_.Max(v => v.z));
			bounds = new Bounds((min + max) / 2, max - min);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material();
		private bool instanced;
		// Like the engine, reading material gives this renderer its own copy of the shared one.
		public Material material
		{
			get { if (!instanced) { sharedMaterial = new Material(sharedMaterial); instanced = true; } return sharedMaterial; }
			set { sharedMaterial = value; instanced = true; }
		}
	}

	public class MeshRenderer : Renderer {}

	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		private bool instanced;
		// Reading mesh gives this filter its own copy of the shared mesh.
		public Mesh mesh
		{
			get { if (!instanced) { sharedMesh = (Mesh)Instantiate(sharedMesh ?? new Mesh()); instanced = true; } return sharedMesh; }
			set { sharedMesh = value; instanced = true; }
		}
	}

	public class Camera : Behaviour {}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		private readonly List<AnimationState> states = new List<AnimationState>();
		private string playing;

		public System.Collections.IEnumerator GetEnumerator() { return states.GetEnumerator(); }

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }
		public void AddClip(string name) { if (this[name] == null) states.Add(new AnimationState { name = name }); }
		public bool Play(string name)
		{
			if (this[name] == null) return false;
			playing = name;
			return true;
		}
		public void CrossFade(string name) { Play(name); }
		/// <summary>
		/// The clip never runs out of time here, so after Play it stays playing until another clip
		/// is played, even with WrapMode.Once; CrossFade also switches at once, while Unity blends
		/// over a fade time.
		/// </summary>
		public bool IsPlaying(string name) { return playing == name; }
		public bool isPlaying { get { return playing != null; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float mass = 1f;
		// A continuous force over one physics step of 0.02 s.
		public void AddForce(Vector3 force) { velocity += force / mass * 0.02f; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider {}

	public class CharacterController : Collider
	{
		/// <summary>
		/// Moves by the full motion with no collisions and no grounded state, unlike Unity's
		/// CharacterController.
		/// </summary>
		public void Move(Vector3 motion) { transform.position += motion; }
	}
}
