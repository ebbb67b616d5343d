using UnityEngine;

/// <summary>
/// Empty mesh test component.
/// </summary>
public class MeshTest2 : MonoBehaviour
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
