using UnityEngine;

/// <summary>
/// Resizes textures in place.
/// </summary>
public static class TextureScale
{
	/// <summary>
	/// Resamples the texture to newWidth x newHeight by bilinear filtering. The corner pixels keep their
	/// colours; the others blend their four nearest source pixels.
	/// </summary>
	public static void Bilinear (Texture2D tex, int newWidth, int newHeight)
	{
		Color[] pixels = tex.GetPixels ();
		int width = tex.width;
		int height = tex.height;
		float ratioX = newWidth > 1 ? (float)(width - 1) / (newWidth - 1) : 0f;
		float ratioY = newHeight > 1 ? (float)(height - 1) / (newHeight - 1) : 0f;
		Color[] newPixels = new Color[newWidth * newHeight];
		for (int y = 0; y < newHeight; y++) {
			float fy = y * ratioY;
			int y0 = Mathf.Min ((int)fy, height - 1);
			int y1 = Mathf.Min (y0 + 1, height - 1);
			for (int x = 0; x < newWidth; x++) {
				float fx = x * ratioX;
				int x0 = Mathf.Min ((int)fx, width - 1);
				int x1 = Mathf.Min (x0 + 1, width - 1);
				Color bottom = Color.Lerp (pixels [y0 * width + x0], pixels [y0 * width + x1], fx - x0);
				Color top = Color.Lerp (pixels [y1 * width + x0], pixels [y1 * width + x1], fx - x0);
				newPixels [y * newWidth + x] = Color.Lerp (bottom, top, fy - y0);
			}
		}
		tex.Resize (newWidth, newHeight);
		tex.SetPixels (newPixels);
		tex.Apply ();
	}
}
