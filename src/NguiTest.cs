using UnityEngine;

/// <summary>
/// Empty NGUI test component.
/// </summary>
public class NguiTest : MonoBehaviour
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
