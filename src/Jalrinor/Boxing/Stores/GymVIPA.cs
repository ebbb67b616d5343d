using Jalrinor.Excel.Json;

namespace Jalrinor.Boxing.Stores
{
/// <summary>
/// The gym VIP pass: bought, gym training counts twice and costs half.
/// </summary>
public class GymVIPA : IProps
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
			BoxingPref.GetInstance ().coefTrainingTimes = 2;
			BoxingPref.GetInstance ().coefTrainingCost = 0.5f;
		}
	}
}
}
