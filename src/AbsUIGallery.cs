using UnityEngine;

/// <summary>
/// A row of items with one in front: currentIndex. Stepping stops at either end, and the label shows
/// the name of the item in front.
/// </summary>
public abstract class AbsUIGallery : MonoBehaviour
{
	public int currentIndex;
	public UILabel label;
	
	protected abstract int Count ();
	
	protected abstract string ItemName (int i);
	
	/// <summary>
	/// Takes the items from the adapter; the one in front stays unless the list got shorter.
	/// </summary>
	public void InitItems ()
	{
		if (currentIndex >= Count()) {
			currentIndex = 0;
		}
		label.text = ItemName(currentIndex);
	}
	
	public void Next ()
	{
		if (currentIndex < Count() - 1) {
			currentIndex++;
		}
		label.text = ItemName(currentIndex);
	}
	
	public void Last ()
	{
		if (currentIndex > 0) {
			currentIndex--;
		}
		label.text = ItemName(currentIndex);
	}
	
	/// <summary>
	/// NGUI sends the drag with its delta: to the left brings the next item in front, to the right the one before.
	/// </summary>
	void OnDrag (Vector2 delta)
	{
		if (delta.x < 0) {
			Next();
		} else if (delta.x > 0) {
			Last();
		}
	}
}
