using UnityEngine;

/// <summary>
/// The view a boxer model is rendered into on the selection screens.
/// </summary>
public class RenderBoxer : MonoBehaviour
{
	public bool setLocked;
}
