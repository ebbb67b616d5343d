/*
 * At start, copies a new head's vertex positions into a combined skinned mesh, then destroys both
 * separate head objects.
 */
using UnityEngine;

public class MeshTest : MonoBehaviour
{
	public GameObject oldHead;
	public GameObject newHead;
	public GameObject all;

	private int[] indexMap;

	void Start ()
	{
		SkinnedMeshRenderer oldsmr = oldHead.gameObject.GetComponent<SkinnedMeshRenderer> ();
		SkinnedMeshRenderer newsmr = newHead.gameObject.GetComponent<SkinnedMeshRenderer> ();
		SkinnedMeshRenderer allsmr = all.gameObject.GetComponent<SkinnedMeshRenderer> ();
		Vector3[] oldvertex = oldsmr.sharedMesh.vertices;
		Vector3[] newvertex = newsmr.sharedMesh.vertices;
		Vector3[] allvertex = allsmr.sharedMesh.vertices;

		indexMap = new int[oldvertex.Length];
		// Maps each old-head vertex to an equal position in the combined mesh. If several
		// positions match, the last one wins; an unmatched vertex keeps index 0.
		for (int i = 0; i < oldvertex.Length; i++) {
			for (int j = 0; j < allvertex.Length; j++) {
				if (oldvertex [i] == allvertex [j]) {
					indexMap [i] = j;
				}
			}
		}

		// The new head must not have more vertices than the old one, since indexMap holds one
		// entry per old vertex.
		for (int i = 0; i < newvertex.Length; i++) {
			allvertex [indexMap [i]] = newvertex [i];
		}

		allsmr.sharedMesh.vertices = allvertex;
		allsmr.sharedMesh.RecalculateBounds ();

		Destroy(oldHead);
		Destroy(newHead);
	}
	
	void Update ()
	{
	
	}
}
