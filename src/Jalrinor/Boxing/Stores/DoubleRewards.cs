using Jalrinor.Excel.Json;

namespace Jalrinor.Boxing.Stores
{
/// <summary>
/// Bought, it doubles the coins every match pays.
/// </summary>
public class DoubleRewards : IProps
{
	private Props props;

	public Props GetProps ()
	{
		return props;
	}

	public void SetProps (Props prop)
	{
		props = prop;
	}

	/// <summary>
	/// The listener, when given, hears whether it was bought.
	/// </summary>
	public void Buy (PropsListener listener, BoxingStore store)
	{
		if (store.Purchase (this)) {
			BoxingPref.GetInstance ().coefPlayReward = 2f;
			if (null != listener) {
				listener.OnBuySuccess ();
			}
		} else if (null != listener) {
			listener.OnBuyFail ();
		}
	}
}
}
