using UnityEngine;

/// <summary>
/// Empty recover-animation test component.
/// </summary>
public class RecoverAnimationTest : MonoBehaviour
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
