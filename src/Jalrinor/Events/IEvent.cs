namespace Jalrinor.Events
{
	/// <summary>
	/// What EventManager carries.
	/// </summary>
	public interface IEvent
	{
	}
}
