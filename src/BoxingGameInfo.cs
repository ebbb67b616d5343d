/// <summary>
/// The match being played: which boxer is the player's, both boxers' controllers, who attacks and the
/// state of the game.
/// </summary>
public class BoxingGameInfo
{
	private static BoxingGameInfo instance;

	public static BoxingGameInfo GetInstance()
	{
		if (instance == null) {
			instance = new BoxingGameInfo();
		}
		return instance;
	}

	/// <summary>
	/// Index of the human's boxer; opponentIndex is the other one.
	/// </summary>
	public int playerIndex;
	public int opponentIndex;

	public BoxerController player1BoxerController;
	public BoxerController player2BoxerController;

	public BoxerController aggressor;
	public BoxerController defender;

	public GameState gameState;
}
