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
	/// Bought through the store; the listener, when given, hears whether it was.
	/// </summary>
	public void Buy (PropsListener listener, BoxingStore store)
	{
		if (store.Purchase (this, listener)) {
			BoxingPref.GetInstance ().coefPlayReward = 2f;
		}
	}
}
}
