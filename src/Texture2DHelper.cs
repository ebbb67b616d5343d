using UnityEngine;

/// <summary>
/// Pixel work between textures.
/// </summary>
public static class Texture2DHelper
{
	/// <summary>
	/// Replaces the width x height block of dst at (dstX, dstY) with the block of src at (srcX, srcY).
	/// </summary>
	public static void replaceTexture2D (Texture2D dst, Texture2D src, int dstX, int dstY, int srcX, int srcY, int width, int height)
	{
		dst.SetPixels (dstX, dstY, width, height, src.GetPixels (srcX, srcY, width, height));
		dst.Apply ();
	}
}
