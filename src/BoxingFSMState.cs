using Jalrinor.FSM;

/// <summary>
/// The base of the playing scene's match states.
/// </summary>
public abstract class BoxingFSMState : AbsFSMState
{
}
