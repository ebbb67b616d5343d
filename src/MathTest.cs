using UnityEngine;

public class MathTest : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// Base 2 logarithm; 8 gives 3.
		Dev.Log.D (Mathf.Log (8, 2));
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
