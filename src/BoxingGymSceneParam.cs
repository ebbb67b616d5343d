/// <summary>
/// Scene parameters for the gym screen, carrying the gym exercise type chosen for it.
/// </summary>
public class BoxingGymSceneParam : BoxingSceneParam
{
    public GymExercise.ExerciseType exerciseType;
    
}
