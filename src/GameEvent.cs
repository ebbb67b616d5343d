/*
 * Defines a game event message that carries a type and an optional player index, and is delivered
 * through EventManager. The static Post overloads build the event and either post it at once or
 * pass a delay in seconds and a MonoBehaviour to EventManager.
 */
using Jalrinor.Events;

public class GameEvent : IEvent {

	public enum GameEventType {
		ClinchReady,
		ClinchUnready,
		ClinchSuccess,
		ClinchFailed,
		PlayerHealthLow,
		PlayerHealthNormal,
		PlayerStaminaLow,
		PlayerStaminaNormal,
		KnockDown,
		Recover,
		RecoverPrepare,
		RecoverStart,
		RecoverSuccess,
		RecoverSuccessBefore3,
		RecoverFailed,
		RecoverTimeup,
		RecoverGuideSuccess,
		DistancePlayer1,
		DistancePlayer2,
		DistanceDraw,
		DistanceOff,
		PlayerClinch,
		PlayerBlock,
		PlayerBlockCancel,
		PlayerNormal,
		PlayerRagePunch,
		PlayerDodge,
		PlayerDodgeLeft,
		PlayerDodgeRight,
		PlayerBlockBroken,
		PlayerRagePunchOn,
		PlayerRagePunchStart,
		PlayerRagePunchOff,
		PlayerHealthChange,
		OpponentClinch,
		GameInit,
		GameReset,
		GameReady,
		GameStart,
		GameOver,
		GameOverResult,
		GameRest,
		GameResult,
		GameReplay,
		GamePause,
		GameContinue,
		GameToggle,
		GameTimeUp,
		ShowTimePlayer1,
		ShowTimePlayer2,
		RoundStartPrepare,
		RoundStart,
		RoundOver,
		TimeSlow,
		TimeQuick,
		TimeNormal
	}

	public GameEventType eventType;

	/// <summary>
	/// -1 means no player was given; the one-argument constructor leaves this value in place.
	/// </summary>
	public int playerIndex = -1;

	public GameEvent(GameEventType eventType) {
		this.eventType = eventType;
	}

	public GameEvent(GameEventType eventType, int playerIndex) {
		this.eventType = eventType;
		this.playerIndex = playerIndex;
	}

	public static void Post(GameEventType eventType) {
		EventManager.GetInstance().Post<GameEvent>(new GameEvent(eventType));
	}

	public static void Post(GameEventType eventType, int playerIndex) {
		EventManager.GetInstance().Post<GameEvent>(new GameEvent(eventType, playerIndex));
	}

	/// <summary>
	/// The delayed overloads hand the delay and the MonoBehaviour to EventManager together with the
	/// new event.
	/// </summary>
	public static void Post(GameEventType eventType, float delaySec, UnityEngine.MonoBehaviour mono) {
		EventManager.GetInstance().Post<GameEvent>(new GameEvent(eventType), delaySec, mono);
	}

	public static void Post(GameEventType eventType, int playerIndex, float delaySec, UnityEngine.MonoBehaviour mono) {
		EventManager.GetInstance().Post<GameEvent>(new GameEvent(eventType, playerIndex), delaySec, mono);
	}
}
