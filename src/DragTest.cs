/*
 * Logs each drag delta delivered to this object through an OnDrag message.
 */
using UnityEngine;

public class DragTest : MonoBehaviour
{
	void OnDrag (Vector2 delta)
	{
		Dev.Log.D ("OnDrag:" + delta);
	}
}
