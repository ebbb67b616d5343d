/*
 * Composes a 512×512 mipmapped texture from a body map and an eye map, then draws it at the
 * screen's top-left.
 */
using UnityEngine;

public class TextureTest : MonoBehaviour
{
	public GameObject[] gameObjects;

	private Texture2D test;

	void Awake ()
	{
		Texture2D eye = Resources.Load ("Textures/eyes")as Texture2D;
		Texture2D body = Resources.Load ("Textures/Diffuse Map")as Texture2D;
		test = new Texture2D (512, 512, body.format, true);
		Dev.Log.D (eye.format + " : " + body.format + " : " + test.format);
		// The body pixels fill the whole target first. The 64×64 eye block then overwrites its
		// bottom-left corner, since SetPixels counts y from the bottom.
		TextureScale.Bilinear (body, 512, 512);
		test.SetPixels (0, 0, body.width, body.height, body.GetPixels ());
		test.Apply ();
		TextureScale.Bilinear (eye, 64, 64);
		test.SetPixels (0, 0, eye.width, eye.height, eye.GetPixels ());
		test.Apply ();
	}

	void OnGUI ()
	{
		GUI.DrawTexture (new Rect (0, 0, test.width, test.height), test);
	}
}
