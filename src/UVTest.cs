/*
 * When set is ticked, doubles every UV coordinate of this mesh in Awake; for example, (0.5, 0.25)
 * becomes (1, 0.5).
 */
using UnityEngine;

public class UVTest : MonoBehaviour
{
	public bool set;

	void Awake ()
	{
		if (set) {
			MeshFilter mf = gameObject.GetComponent<MeshFilter> ();
			Vector2[] uvs = mf.mesh.uv;
			Vector2[] newUvs = new Vector2[uvs.Length];
			for (int i = 0; i < newUvs.Length; i++) {
				Vector2 uv = uvs [i];
				newUvs [i] = new Vector2 (uv.x * 2, uv.y * 2);
			}
			mf.mesh.uv = newUvs;
		}
	}
	
	void Update ()
	{
	
	}
}
