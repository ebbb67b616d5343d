using UnityEngine;

/// <summary>
/// The playing camera's shake. Nothing in the scripts starts a shake: they only turn it off and on.
/// </summary>
public class CameraShake : MonoBehaviour
{
}
