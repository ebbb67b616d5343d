using UnityEngine;

/// <summary>
/// Collects child mesh filters.
/// </summary>
public class MeshTest2 : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		MeshFilter[] mfs = GetComponentsInChildren<MeshFilter> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
