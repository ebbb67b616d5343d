/// <summary>
/// Identifiers for the game's scenes, carried by scene parameter objects.
/// </summary>
public enum SceneType
{
	MainMenu,
	QuickPlay,
	FinalStats,
	Career,
	CareerLoop,
	Gym,
	Profile,
	CareerPlay,
	MajorPlay,
	RankedList,
}
