using UnityEngine;

/// <summary>
/// Keeps the object at the location object and turned towards the target object.
/// </summary>
public class LookAt : MonoBehaviour
{
	public GameObject location;

	public GameObject target;

	void LateUpdate()
	{
		if (location != null) {
			transform.position = location.transform.position;
		}
		if (target != null) {
			Vector3 d = target.transform.position - transform.position;
			float yaw = (float)(System.Math.Atan2(d.x, d.z) * 180 / System.Math.PI);
			float pitch = (float)(-System.Math.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * 180 / System.Math.PI);
			transform.eulerAngles = new Vector3(pitch, yaw, 0);
		}
	}
}
