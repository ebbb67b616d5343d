using Jalrinor.FSM;

namespace Jalrinor.Fraework
{
	/// <summary>
	/// Keeps one state active: activating another deactivates the one before.
	/// </summary>
	public class FSMManager : IFSMManager
	{
		private AbsFSMState current;

		/// <summary>
		/// Gives the state its info, then activates it after the current one has gone inactive.
		/// </summary>
		public void Activate(AbsFSMState state, object info)
		{
			AbsFSMState predecessor = current;
			if (predecessor != null) {
				predecessor.OnInactive(this, state);
			}
			current = state;
			state.info = info;
			state.OnActive(this, predecessor);
		}

		public void OnStateInactive(AbsFSMState state, AbsFSMState successor)
		{
			if (current == state) {
				current = null;
			}
		}
	}
}
