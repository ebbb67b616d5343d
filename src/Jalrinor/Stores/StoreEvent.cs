/*
 * Store events are posted under the StoreEvent type, so only listeners registered for StoreEvent
 * receive them.
 */
using Jalrinor.Events;

namespace Jalrinor.Stores
{
	public enum StoreEventType
	{
		PurchaseSuccess
	}

	/// <summary>
	/// A store's news, posted through EventManager.
	/// </summary>
	public class StoreEvent : IEvent
	{
		public StoreEventType eventType;

		public StoreEvent(StoreEventType eventType)
		{
			this.eventType = eventType;
		}

		/// <summary>
		/// Listeners run at once, in the order they registered.
		/// </summary>
		public static void Post(StoreEventType eventType)
		{
			EventManager.GetInstance().Post<StoreEvent>(new StoreEvent(eventType));
		}
	}
}
