using UnityEngine;

public class GalleryTest : MonoBehaviour
{

	/// <summary>
	/// Must be assigned; Update reads its position every frame.
	/// </summary>
	public GameObject uiCamera;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		Dev.Log.D (transform.position);
		float relativeX = Mathf.Abs (transform.position.x - uiCamera.transform.position.x);
		// Stretch width tracks the horizontal distance to the UI camera; for example x 3 against
		// camera x -1 gives 4.
		GetComponent<UIStretch> ().relativeSize.x = relativeX;
	
	}
}
