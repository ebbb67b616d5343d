namespace Jalrinor.Boxing.Stores
{
/// <summary>
/// The game's store: items are bought through billing, under their Props UID.
/// </summary>
public class BoxingStore : Jalrinor.Cs.Singleton<BoxingStore>
{
	/// <summary>
	/// Asks billing for the item; true when it was paid.
	/// </summary>
	public bool Purchase (IProps props)
	{
		return Billing.Purchase (props.GetProps ().UID);
	}
}
}
