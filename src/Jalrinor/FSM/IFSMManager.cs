namespace Jalrinor.FSM
{
	/// <summary>
	/// What a state tells when it goes inactive.
	/// </summary>
	public interface IFSMManager
	{
		void OnStateInactive(AbsFSMState state, AbsFSMState successor);
	}
}
