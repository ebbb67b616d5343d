using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Shows one panel at a time; popups go on and off over it without touching the panel shown.
/// </summary>
public class UISwitcher : Singleton<UISwitcher>
{
	private GameObject shown;

	public void Show(string panel)
	{
		GameObject go = GameObjectPool.GetInstance().Find(panel);
		if (shown != null && shown != go) {
			shown.SetActiveRecursively(false);
		}
		go.SetActiveRecursively(true);
		shown = go;
	}

	public void Hide(string panel)
	{
		GameObject go = GameObjectPool.GetInstance().Find(panel);
		go.SetActiveRecursively(false);
		if (shown == go) {
			shown = null;
		}
	}

	public void ShowPopup(string popup)
	{
		GameObjectPool.GetInstance().Find(popup).SetActiveRecursively(true);
	}

	public void HidePopup(string popup)
	{
		GameObjectPool.GetInstance().Find(popup).SetActiveRecursively(false);
	}
}
