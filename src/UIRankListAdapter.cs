using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A career's standings, one boxer a row in the labels under this object.
/// </summary>
public class UIRankListAdapter : MonoBehaviour
{
	public List<CareerManager.StatInfo> Items;
	
	private CareerManager manager;
	
	/// <summary>
	/// The career shown: until one is given, the career the level was opened for.
	/// </summary>
	public CareerManager careerManager {
		get {
			if (null == manager) {
				BoxingSelectBoxerParam param = BoxingSceneParam.Get("BoxingSelectBoxer") as BoxingSelectBoxerParam;
				manager = new CareerManager(param.career);
			}
			return manager;
		}
		set {
			manager = value;
		}
	}
	
	/// <summary>
	/// Takes the standings from careerManager and shows them.
	/// </summary>
	public void Refresh ()
	{
		Items = careerManager.GetStatInfos();
		Reset();
	}
	
	/// <summary>
	/// Shows Items again; rows beyond them are left blank.
	/// </summary>
	public void Reset ()
	{
		UILabel[] rows = GetComponentsInChildren<UILabel>(true);
		for (int i = 0; i < rows.Length; i++) {
			if (i < Items.Count) {
				CareerManager.StatInfo item = Items[i];
				rows[i].text = string.Format("{0} {1} {2}-{3}-{4} KO {5}", item.rank, item.name, item.wins, item.losses, item.draws, item.kos);
			} else {
				rows[i].text = "";
			}
		}
	}
	
	/// <summary>
	/// The bucks a career pays for the player's rank: the career's Reward lists them for rank 1, 2,
	/// 3...; a rank beyond the list gets nothing.
	/// </summary>
	public static int GetCareerReward (CareerManager careerManager)
	{
		string[] rewards = careerManager.career.Reward.Split(',');
		int rank = careerManager.PlayerRank();
		if (rank > rewards.Length) {
			return 0;
		}
		return int.Parse(rewards[rank - 1]);
	}
}
