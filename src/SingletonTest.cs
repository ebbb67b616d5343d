/*
 * Two persistent singleton components that log on start. The first also draws a button that
 * reloads scene 0.
 */
using UnityEngine;
using Jalrinor.Cs;

public class SingletonTest : DontDestroy<SingletonTest>
{
	public void Start ()
	{
		Dev.Log.D ("SingletonTest Start");
	}

	public void OnGUI ()
	{
		if (GUI.Button (new Rect (10, 10, 80, 30), "Restart")) {
			Application.LoadLevel (0);
		}
	}
}

public class SingletonTest2 : DontDestroy<SingletonTest2>
{
	public void Start ()
	{
		Dev.Log.D ("SingletonTest2 Start");
	}
}
