namespace Jalrinor.Boxing.Stores
{
/// <summary>
/// The game's store: items are bought through billing, under their Props UID.
/// </summary>
public class BoxingStore : Jalrinor.Cs.Singleton<BoxingStore>
{
	/// <summary>
	/// Asks billing for the item; true when it was paid. The listener, when given, hears which.
	/// </summary>
	public bool Purchase (IProps props, PropsListener listener)
	{
		bool paid = Billing.Purchase (props.GetProps ().UID);
		if (null != listener) {
			if (paid) {
				listener.OnBuySuccess ();
			} else {
				listener.OnBuyFail ();
			}
		}
		return paid;
	}
}
}
