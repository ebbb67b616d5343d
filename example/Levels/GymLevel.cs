using UnityEngine;

/// <summary>
/// BoxingGym: the gym's UI with its running exercise, as the platform's pause looks it up.
/// </summary>
public static class GymLevel
{
	public static void Build()
	{
		var ui = Host.Make("_UI", null, typeof(BoxingUIEpic), typeof(ExerciseAdapter));
		ui.GetComponent<ExerciseAdapter>().gymExercise = Host.Make<GymExercise>("GymExercise", ui);
		Host.Make("gympausepanel", ui).SetActive(false);
	}
}
