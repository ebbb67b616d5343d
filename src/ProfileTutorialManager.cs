using UnityEngine;

/// <summary>
/// The profile tutorial. Once it has played it counts as seen, and later visits to the profile skip it.
/// </summary>
public class ProfileTutorialManager : MonoBehaviour
{
	public void PlayingTutorial ()
	{
		gameObject.SetActiveRecursively (true);
		BoxingPref.GetInstance ().tutorialProfileMain = true;
	}
}
