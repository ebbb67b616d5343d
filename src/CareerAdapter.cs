using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Excel.Json;

/// <summary>
/// The careers of the career gallery, in order.
/// </summary>
public class CareerAdapter : MonoBehaviour
{
	private List<Career> items;
	
	public int Count {
		get {
			return Items.Count;
		}
	}
	
	private List<Career> Items {
		get {
			if (items == null) {
				Reset();
			}
			return items;
		}
	}
	
	public Career GetItem (int i)
	{
		return Items[i];
	}
	
	/// <summary>
	/// Reads the careers again, so one unlocked since shows as available.
	/// </summary>
	public void Reset ()
	{
		items = BoxingSqlite.GetInstance().GetCareers();
	}
}
