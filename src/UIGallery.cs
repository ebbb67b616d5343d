using UnityEngine;

/// <summary>
/// The gallery of the rings (sceneAdapter set) or of the careers (careerAdapter set).
/// </summary>
public class UIGallery : AbsUIGallery
{
	public SceneAdapter sceneAdapter;
	public CareerAdapter careerAdapter;
	
	protected override int Count ()
	{
		if (sceneAdapter != null) {
			return sceneAdapter.Count;
		}
		return careerAdapter.Count;
	}
	
	protected override string ItemName (int i)
	{
		if (sceneAdapter != null) {
			return sceneAdapter.GetItem(i).Name;
		}
		return careerAdapter.GetItem(i).Name;
	}
}
