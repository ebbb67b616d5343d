/*
 * On start, requests the DontDestroy instances of both singleton test components.
 */
using UnityEngine;
using Jalrinor.Cs;

public class DontDestroyTest : MonoBehaviour
{
	void Start ()
	{
		DontDestroy<SingletonTest>.GetInstance ();
		DontDestroy<SingletonTest2>.GetInstance ();
	}
}
