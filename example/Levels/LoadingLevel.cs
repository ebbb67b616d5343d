using UnityEngine;

/// <summary>
/// BoxingLoading: the level shown while another loads; it holds the black fade only.
/// </summary>
public static class LoadingLevel
{
	public static void Build()
	{
		Host.Make("black", null, typeof(UIPanel));
	}
}
