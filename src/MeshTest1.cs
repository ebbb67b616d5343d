using UnityEngine;

/// <summary>
/// Holds references only.
/// </summary>
public class MeshTest1 : MonoBehaviour
{

	public GameObject all;
	public GameObject newOne;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
