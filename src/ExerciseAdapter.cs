using UnityEngine;

/// <summary>
/// Holds the gym's exercise.
/// </summary>
public class ExerciseAdapter : MonoBehaviour
{
	public GymExercise gymExercise;
}
