using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The boxers one corner can pick, the player first. Stepping past either end wraps round to the
/// other end.
/// </summary>
public class UIPlayerSelector : MonoBehaviour
{
	private List<BoxerInfo> items;
	private int index;
	
	/// <summary>
	/// Read from the database the first time it is asked for, so the list is there even while the
	/// selector's panel has never been active.
	/// </summary>
	public List<BoxerInfo> Items {
		get {
			if (items == null) {
				items = BoxingSqlite.GetInstance().GetBoxerInfosWithPlayer();
			}
			return items;
		}
	}
	
	public BoxerInfo Current ()
	{
		return Items[index];
	}
	
	public BoxerInfo Next ()
	{
		index = (index + 1) % Items.Count;
		return Current();
	}
	
	public BoxerInfo Last ()
	{
		index = (index + Items.Count - 1) % Items.Count;
		return Current();
	}
	
	public void Goto (int i)
	{
		index = i;
	}
	
	public BoxerInfo GetItem (int i)
	{
		return Items[i];
	}
	
	/// <summary>
	/// Moves to the boxer with the same UID and returns what is now shown; a UID not in the list
	/// leaves the current boxer as it is.
	/// </summary>
	public BoxerInfo SetCurrent (BoxerInfo boxerInfo)
	{
		for (int i = 0; i < Items.Count; i++) {
			if (Items[i].boxer.UID.Equals(boxerInfo.boxer.UID)) {
				index = i;
				break;
			}
		}
		return Current();
	}
}
