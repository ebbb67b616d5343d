using UnityEngine;

/// <summary>
/// Shows a boxer's punch stats: what it threw and landed, and what the other landed on it.
/// </summary>
public class RoundStatsAdapter : MonoBehaviour
{
	[System.Serializable]
	public class RoundStatsViewHolder
	{
		public UILabel name;
		public UILabel thrown;
		public UILabel landed;
		public UILabel received;
	}
	
	public static void SetView (RoundStatsViewHolder holder, PlayerStats own, PlayerStats other, BoxerInfo info)
	{
		holder.name.text = info.Name;
		holder.thrown.text = own.thrown.ToString();
		holder.landed.text = own.landed.ToString();
		holder.received.text = other.landed.ToString();
	}
}
