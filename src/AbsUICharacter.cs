/// <summary>
/// A screen of the game's own UI.
/// </summary>
public abstract class AbsUICharacter : AbsUIDominator
{
}
