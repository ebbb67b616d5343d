// Stand-in for the native platform bridge's feature view (banner) and ads: it logs what it was asked to show.
using UnityEngine;

public static class Platform
{
	public const int LAND_TOP_RIGHT = 3;

	public static void ShowFeatureviewRect(int position) { Debug.Log("Platform: feature view " + position); }
	public static void HideFeatureview() {}
	public static void ShowAds() { Debug.Log("Platform: ads"); }
}
