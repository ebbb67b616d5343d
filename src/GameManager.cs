using UnityEngine;
using Jalrinor.Events;
using Jalrinor.Fraework;

/// <summary>
/// The start of the playing scene: fills the match's game info with the two boxers of the BoxingPlaying
/// params and moves the match states on the game events: GameOver to GameOverState (with the index of
/// the boxer knocked out, if any), RoundOver to RoundRestState, ShowTimePlayer2 to ShowTimePlayer2State.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static Vector3 winPosition = new Vector3(0, 0, 0);
	public static Vector3 losePosition = new Vector3(1.5f, 0, 1);
	public static Vector3 player1RestPosition = new Vector3(-2, 0, -2);
	public static Vector3 player2RestPosition = new Vector3(2, 0, 2);
	public static Vector3 player2WaitingPosition = new Vector3(0, 0, 3);

	private static GameManager instance;

	public static GameManager GetInstance()
	{
		return instance;
	}

	public BoxingGameInfo gameInfo;

	public GameObject roundCamera;

	public BoxingPlayingSceneParam SceneParam { get; private set; }

	public BoxerController player1;
	public BoxerController player2;

	public GameOverState gameOverState;
	public RoundRestState roundRestState;
	public ShowTimePlayer2State showTimePlayer2State;

	private FSMManager fsmManager = new FSMManager();

	void Awake()
	{
		instance = this;
		SceneParam = BoxingSceneParam.Get("BoxingPlaying") as BoxingPlayingSceneParam;

		player1.BoxerInfo = SceneParam.player1Info;
		player2.BoxerInfo = SceneParam.player2Info;
		player1.GetComponent<InitializerBoxer>().Init(player1.BoxerInfo);
		player2.GetComponent<InitializerBoxer>().Init(player2.BoxerInfo);
		player1.Opponent = player2;
		player2.Opponent = player1;

		// The human fights as player 1.
		gameInfo = BoxingGameInfo.GetInstance();
		gameInfo.playerIndex = 0;
		gameInfo.opponentIndex = 1;
		gameInfo.player1BoxerController = player1;
		gameInfo.player2BoxerController = player2;
		gameInfo.aggressor = player1;
		gameInfo.defender = player2;
		gameInfo.gameState = GameState.ShowTime;

		EventManager.GetInstance().Register<GameEvent>(OnGameEvent);
	}

	void OnDestroy()
	{
		EventManager.GetInstance().Unregister<GameEvent>(OnGameEvent);
	}

	private void OnGameEvent(GameEvent gameEvent)
	{
		switch (gameEvent.eventType) {
		case GameEvent.GameEventType.GameOver:
			fsmManager.Activate(gameOverState, gameEvent.playerIndex == -1 ? null : (object)gameEvent.playerIndex);
			break;
		case GameEvent.GameEventType.RoundOver:
			fsmManager.Activate(roundRestState, null);
			break;
		case GameEvent.GameEventType.ShowTimePlayer2:
			fsmManager.Activate(showTimePlayer2State, null);
			break;
		default:
			break;
		}
	}
}
