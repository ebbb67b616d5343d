using UnityEngine;

/// <summary>
/// A boxer of the playing scene: whom it is, whom it fights and whether it may act.
/// </summary>
public class BoxerController : MonoBehaviour
{
	public BoxerInfo boxerInfo;

	public BoxerInfo BoxerInfo
	{
		get { return boxerInfo; }
		set { boxerInfo = value; }
	}

	public BoxerController Opponent;

	public bool IsEnable;
}
