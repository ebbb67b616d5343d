// Stand-in for the FingerGestures plug-in: a tap recognizer that sends OnTap to its object.
using UnityEngine;

public class TapGesture {}

public class TapRecognizer : MonoBehaviour
{
	/// <summary>
	/// A tap on the screen, as the touch input reports it.
	/// </summary>
	public void Tap()
	{
		if (enabled) gameObject.SendMessage("OnTap", new TapGesture());
	}
}
