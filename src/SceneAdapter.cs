using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Excel.Json;

/// <summary>
/// The rings of the ring choice, and the two choosers for the number of rounds and their length.
/// </summary>
public class SceneAdapter : MonoBehaviour
{
	/// <summary>
	/// Steps over a fixed list of values and stops at either end instead of going past it.
	/// </summary>
	public class ArrayChooser
	{
		private int[] values;
		private int index;
		
		/// <summary>
		/// Starts on the given value, or on the first one when the list does not hold it.
		/// </summary>
		public ArrayChooser (int[] values, int start)
		{
			this.values = values;
			index = Mathf.Max(0, System.Array.IndexOf(values, start));
		}
		
		public int Current ()
		{
			return values[index];
		}
		
		public int Next ()
		{
			if (index < values.Length - 1) {
				index++;
			}
			return Current();
		}
		
		public int Last ()
		{
			if (index > 0) {
				index--;
			}
			return Current();
		}
	}
	
	/// <summary>
	/// A chooser of minutes that starts from a length given in seconds.
	/// </summary>
	public class MinuteChooser : ArrayChooser
	{
		public MinuteChooser (int[] minutes, float seconds) : base(minutes, (int)(seconds / 60))
		{
		}
	}
	
	private static readonly int[] ROUND_COUNTS = {3, 6, 9, 12};
	private static readonly int[] ROUND_MINUTES = {1, 2, 3};
	
	public ArrayChooser roundCount;
	public MinuteChooser roundTime;
	public UILabel roundCountLabel;
	public UILabel roundTimeLabel;
	
	private List<Scene> items;
	
	public int Count {
		get {
			return items.Count;
		}
	}
	
	/// <summary>
	/// Reads the rings (again when reload is true, else only the first time) and starts both
	/// choosers from the preferences.
	/// </summary>
	public void Init (bool reload)
	{
		if (reload || items == null) {
			Reset();
		}
		roundCount = new ArrayChooser(ROUND_COUNTS, BoxingPref.GetInstance().roundCount);
		roundTime = new MinuteChooser(ROUND_MINUTES, BoxingPref.GetInstance().roundTime);
	}
	
	/// <summary>
	/// Reads the rings again, so a ring unlocked since shows as unlocked; the choosers keep their
	/// values.
	/// </summary>
	public void Reset ()
	{
		items = BoxingSqlite.GetInstance().GetScenes();
	}
	
	public Scene GetItem (int i)
	{
		return items[i];
	}
	
	void Update ()
	{
		if (roundCount == null) {
			return;
		}
		roundCountLabel.text = roundCount.Current().ToString();
		roundTimeLabel.text = roundTime.Current().ToString();
	}
}
