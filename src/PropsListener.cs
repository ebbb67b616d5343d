/// <summary>
/// Callback pair for reporting whether a purchase succeeded or failed.
/// </summary>
public interface PropsListener
{
	void OnBuySuccess ();

	void OnBuyFail ();
}
