using UnityEngine;

/// <summary>
/// Empty collision test component.
/// </summary>
public class CollisionTest : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
