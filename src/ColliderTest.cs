/*
 * Each time add is ticked, applies the inspector force to the target body once and clears the
 * flag.
 */
using UnityEngine;

public class ColliderTest : MonoBehaviour
{
	
	public Rigidbody target;
	public bool add;
	public Vector3 force;
	public float power = 10.0F;
	public float radius = 5.0F;
	void LateUpdate()
	{
		if (add)
		{
			add = false;
			target.AddForce(force);
		}
	}

}
