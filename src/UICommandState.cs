/// <summary>
/// What a UI command tells its callback: Finish as it starts, then its end state once it has
/// played out. The end state is one value that the scripts call by five names.
/// </summary>
public enum UICommandState
{
	Finish,
	Over,
	Back = Over,
	End = Over,
	Stop = Over,
	FINISHED = Over,
}
