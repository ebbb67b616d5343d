// Stand-in for the native platform bridge's feature view (banner) and ads: it records what it was asked to show.
using UnityEngine;

public static class Platform
{
	public const int LAND_TOP_RIGHT = 3;
	public static bool featureviewShown;

	public static void ShowFeatureviewRect(int position) { featureviewShown = true; Debug.Log("Platform: feature view " + position); }
	public static void HideFeatureview() { featureviewShown = false; }
	public static void ShowAds() { Debug.Log("Platform: ads"); }
}
