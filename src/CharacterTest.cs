using UnityEngine;

/// <summary>
/// Moves the character 0.01 units along negative z every frame.
/// </summary>
public class CharacterTest : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Needs a CharacterController on the same object.
		CharacterController controller = GetComponent<CharacterController>();
		controller.Move( new Vector3( 0.0f, 0.0f, -0.01f ) );
	}
}
