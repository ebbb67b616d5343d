using UnityEngine;

/// <summary>
/// Follows the target, keeping the offset it had from it at the start.
/// </summary>
public class Tracer : MonoBehaviour
{
	public Transform target;

	private Vector3 offset;

	void Start()
	{
		if (target != null) {
			offset = transform.position - target.position;
		}
	}

	void LateUpdate()
	{
		if (target != null) {
			transform.position = target.position + offset;
		}
	}
}
