using UnityEngine;

namespace Jalrinor.FSM
{
	/// <summary>
	/// A state of a machine: a manager activates it with an info object; it goes inactive when the
	/// manager moves on or when it ends itself, and tells the manager.
	/// </summary>
	public abstract class AbsFSMState : MonoBehaviour
	{
		public bool active;

		public IFSMManager fsmManager;

		public object info;

		public virtual void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
		{
			active = true;
			this.fsmManager = fsmManager;
		}

		public virtual void OnInactive(IFSMManager fsmManager, AbsFSMState successor)
		{
			active = false;
			fsmManager.OnStateInactive(this, successor);
		}

		public virtual void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor)
		{
		}

		public virtual void OnInactiveDone(IFSMManager fsmManager, AbsFSMState successor)
		{
		}

		public virtual void OnCreate()
		{
		}

		public virtual void OnDestroy()
		{
		}
	}
}
