using UnityEngine;

/// <summary>
/// Starts a fight from the selection screen. It fetches the select-boxer and playing parameters in
/// nested callbacks and fills the playing parameters by mode, then stores them, fades to black and
/// loads the playing scene. In quick play, a locked boxer on either side posts a locked-boxer event
/// instead.
/// </summary>
public class SelectBoxerNext : BoxingCommand {

	private PlayingView playingView;

    public override void Execute(Commander commander, object obj)
    {
		GameObject player1 = goPool.Find("player1");
		GameObject player2 = goPool.Find("player2");
		UIPlayerSelector uiPlayer1Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer1");
		UIPlayerSelector uiPlayer2Selector = goPool.FindComponent<UIPlayerSelector>("UIPlayer2");
		BoxingSceneParam.Get ("BoxingSelectBoxer", delegate(Jalrinor.Scenes.SceneParam sceneParam) {
			BoxingSelectBoxerParam selectBoxerParam = sceneParam as BoxingSelectBoxerParam;
			BoxingSceneParam.Get("BoxingPlaying", delegate(Jalrinor.Scenes.SceneParam playingSceneParam) {
				BoxingPlayingSceneParam playingParam = playingSceneParam as BoxingPlayingSceneParam;
				switch(selectBoxerParam.sceneType){
				case SceneType.QuickPlay:
					// Player one is checked first, so when both boxers are locked only player
					// one's event is posted. The return leaves the callback before anything is
					// stored or loaded, and before OnExecuteEnd.
					if(uiPlayer1Selector.Current().boxer.Locked){
						BoxerLocked(uiPlayer1Selector.Current());
						return;
					}
					if(uiPlayer2Selector.Current().boxer.Locked){
						BoxerLocked(uiPlayer2Selector.Current());
						return;
					}
					// Quick play takes both boxers from the selectors' current entries and keeps
					// the selection screen's mode.
					playingParam.playingView = playingView;
					playingParam.player1Info = uiPlayer1Selector.Current();
					playingParam.player2Info = uiPlayer2Selector.Current();
					playingParam.sceneType = selectBoxerParam.sceneType;
					Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingPlaying", playingParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state){
						case UICommandState.End:
							Jalrinor.Scenes.SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingPlaying", commander);
							Debug.Log("+++ BoxingPlaying1");
							break;
						}
					});
					break;
				case SceneType.Career:
				case SceneType.CareerLoop:
					// Career and career loop fix the view to player one and read the boxers
					// already set on the preview objects. They store the mode as Career even for
					// career loop, and look up the fight scene from the career's Scene value.
					playingParam.playingView = PlayingView.UsePlayer1;
					playingParam.player1Info = player1.GetComponent<InitializerBoxer>().boxerInfo;
					playingParam.player2Info = player2.GetComponent<InitializerBoxer>().boxerInfo;
					playingParam.sceneType = SceneType.Career;
					playingParam.career = selectBoxerParam.career;
					playingParam.scene = BoxingSqlite.GetInstance().GetScene(playingParam.career.Scene);
					Jalrinor.Scenes.SceneManager.GetInstance().SetSceneParams("BoxingPlaying", playingParam);
					BoxingUIEpic.RunUICommand("black", "blackIn", delegate(UICommandState state) {
						switch(state){
						case UICommandState.End:
							Jalrinor.Scenes.SceneManager.GetInstance().LoadLevelAsync("BoxingLoading", "BoxingPlaying", commander);
							Debug.Log("+++ BoxingPlaying2");
							break;
						}
					});
					break;
				}	
				// Any other mode stores and loads nothing but still finishes here.
				OnExecuteEnd(commander, obj);
			});
		});
    }

	public static void BoxerLocked(BoxerInfo boxerInfo) {
		UIHandlerLockedBoxer.LockedBoxerEvent eventObj = new UIHandlerLockedBoxer.LockedBoxerEvent ();
		eventObj.boxerInfo = boxerInfo;
		Jalrinor.Events.EventManager.GetInstance().Post<UIHandlerLockedBoxer.LockedBoxerEvent>(eventObj);
	}

}
