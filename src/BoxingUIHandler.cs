using Jalrinor.Events;
using Jalrinor.UI;

/// <summary>
/// The game's UI handler: the currencies the menus show and the energy event they listen to.
/// </summary>
public class BoxingUIHandler : UIHandler
{
	public enum Currency
	{
		Coins,
		Bucks
	}

	/// <summary>
	/// Posted when the energy bar must be redrawn; type says why (for example "update").
	/// </summary>
	public class EnergyEvent : IEvent
	{
		public string type;

		public EnergyEvent (string type)
		{
			this.type = type;
		}
	}
}
