/*
 * Loads copies of two textures and passes both, with fixed size and offset numbers, to
 * Texture2DHelper.replaceTexture2D. It then puts the first texture on the target's material.
 */
using UnityEngine;

public class ReplaceTextureTest : MonoBehaviour
{

	public GameObject go;
	void Awake ()
	{
		Texture2D texture1 = Instantiate (Resources.Load ("Textures/Diffuse Map")) as Texture2D;
		Texture2D texture2 = Instantiate (Resources.Load ("Textures/Diffuse Map_new")) as Texture2D;
		Dev.Log.D ("texture1:" + texture1);
		Dev.Log.D ("texture2:" + texture2);
		Texture2DHelper.replaceTexture2D (texture1, texture2, 512, 256, 512, 256, 256, 256);
		go.renderer.material.mainTexture = texture1;
	}

	void Update ()
	{
	
	}
}
