using System.IO;

/// <summary>
/// Names in NGUI's atlases: a sprite is named as its source image, without folder or extension.
/// </summary>
public static class NGUIRes
{
	public static string GetSpriteName (string name)
	{
		return Path.GetFileNameWithoutExtension (name);
	}
}
