namespace Jalrinor.UI
{
	/// <summary>
	/// A UI event, named as the button it came from.
	/// </summary>
	public class UIEvent
	{
		public string name;
	}

	public enum UIAction
	{
		Click
	}
}
