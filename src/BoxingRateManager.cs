using Jalrinor.Cs;

/// <summary>
/// The rate screen's video: the ad position its video button shows.
/// </summary>
public class BoxingRateManager : Singleton<BoxingRateManager>
{
	public string m_VideoBtnName = "14";
}
