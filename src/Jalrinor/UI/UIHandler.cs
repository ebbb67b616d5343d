using UnityEngine;

namespace Jalrinor.UI
{
	/// <summary>
	/// Receives the clicks of the buttons that send it OnUIEvent, and hands each to OnHandleAction.
	/// </summary>
	public abstract class UIHandler : MonoBehaviour
	{
		protected virtual void Awake()
		{
		}

		/// <summary>
		/// True when the event was handled.
		/// </summary>
		protected virtual bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent)
		{
			return false;
		}

		public void OnUIEvent(GameObject button)
		{
			UIEvent uiEvent = new UIEvent();
			uiEvent.name = button.name;
			OnHandleAction(UIAction.Click, null, uiEvent);
		}
	}
}
