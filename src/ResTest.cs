/*
 * Loads a skin texture at start and assigns it to the renderer's material.
 */
using UnityEngine;

public class ResTest : MonoBehaviour
{
	public SkinnedMeshRenderer smr;

	// Use this for initialization
	void Start ()
	{
		Texture2D texture = Resources.Load ("Textures/Skin/Body_03")as Texture2D;
		smr.material.mainTexture = texture;
	}
}
