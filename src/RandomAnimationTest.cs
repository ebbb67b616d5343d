using UnityEngine;

public class RandomAnimationTest : MonoBehaviour
{

	private float time;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		time += Time.deltaTime;
		// Switches animation every 2 seconds.
		if (time >= 2) {
			RandomAnimation ();
			time = 0;
		}
	}

	void RandomAnimation ()
	{
		string[] clips = {"cheersit_01", "cheerstand_01", "watchcheer_01", "watchsit_01", "watchstand_01"};
		// The int Range excludes its upper bound, so any of the five clips can be chosen.
		string clip = clips [Random.Range (0, clips.Length)];
		animation.CrossFade (clip);
	}
}
