using UnityEngine;

/// <summary>
/// A gym exercise; Enable is true while it is running.
/// </summary>
public class GymExercise : MonoBehaviour
{
	public enum ExerciseType
	{
		Sandbag,
		Reflexbag,
		Squat
	}

	public bool Enable;
}
