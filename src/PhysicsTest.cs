/*
 * Each late update, drives this rigidbody toward the target at speed 10 and spins it along the
 * normalized difference of local Euler angles.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class PhysicsTest : MonoBehaviour
{
	public GameObject target;
	private Transform selfTransform;
	private Transform targetTransform;

	void Start ()
	{
		selfTransform = this.transform;
		targetTransform = target.transform;
	}

	void LateUpdate ()
	{
		this.rigidbody.velocity = (targetTransform.position - selfTransform.position).normalized * 10;
		this.rigidbody.angularVelocity = (targetTransform.localEulerAngles - selfTransform.localEulerAngles).normalized;
	}

}
