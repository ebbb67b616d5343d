/*
 * Runs the rest between rounds: behind a fade to black it spawns a round girl carrying a board for
 * the next round, parks both boxers at rest positions and moves the playing camera through a timed
 * series of shots. After four seconds a tap may cut the rest short; otherwise it ends at nine
 * seconds. Either way RoundStart fades again, removes the round girl, restores the fight camera
 * and posts GameReady.
 */
using UnityEngine;
using Jalrinor.FSM;
using Jalrinor.Fraework;
using Jalrinor.Res;
using Jalrinor.Components;
using Jalrinor.Boxing.Utils.Res;

/// <summary>
/// Round rest state.
/// </summary>
public class RoundRestState : BoxingFSMState {
	
	/// <summary>
	/// Root of the spawned round-girl prefab, created on each fade-in and destroyed in RoundStart.
	/// </summary>
	private GameObject roundGirlPath;
	
	public RoundRestState()
	{
		
	}
	
	/// <summary>
	/// Static, so the flag is shared by every instance. It stays false until the four-second step
	/// and is cleared again whenever the rest ends.
	/// </summary>
	private static bool canTap = false;
	
	public override void OnActive(IFSMManager fsmManager, AbsFSMState predecessor)
	{
		base.OnActive(fsmManager, predecessor);
		
		GameTimer.TimeScale(1);
		
		GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);
		BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
		                          {
			switch (state) {
			case UICommandState.Stop:
			{
				// The prefab variant depends on the device level: the full one on high-level
				// systems, the "_low" one otherwise.
				if (SysInfoManager.SysLevelHigh) {
					roundGirlPath = ResManager.Instantiate<GameObject>("Prefabs/Scene/RoundgirlPath");
				} else {
					roundGirlPath = ResManager.Instantiate<GameObject>("Prefabs/Scene/RoundgirlPath_low");
				}
				
				roundGirlPath.transform.Find("Roundgirl").animation["walk_01"].wrapMode = WrapMode.Loop;
				
				GameObject roundGirlBrand = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 R Clavicle/Bip001 R UpperArm/Bip001 R Forearm/Bip001 R Hand/roundbrand_01").gameObject;
				// Round numbers below 8 get a leading zero so the name has two digits: round 1
				// gives "Brand_03", round 7 gives "Brand_09" and round 8 gives "Brand_10".
				string brandTextureName = RoundManager.GetInstance().CurrentRound < 8 ? "Brand_0" + (RoundManager.GetInstance().CurrentRound + 2) : "Brand_" + (RoundManager.GetInstance().CurrentRound + 2);
				
				Dev.Log.D(brandTextureName);
				
				roundGirlBrand.GetComponent<MeshRenderer>().material.mainTexture = ResManager.Load<Texture>("Textures/Brand/" + brandTextureName);
				
				// Tapping stays blocked until the four-second step, and the continue hint is
				// hidden to match.
				canTap = false;
				
				GameObjectPool.GetInstance().FindComponent<UILabel>("rest_continue").enabled = false;
				
				TapRecognizer tapRecognizer = ComponentHelper.Get<TapRecognizer>(gameObject);

				// Boxer and camera setup runs only if the state is still active when the fade
				// finishes.
				if (active)
				{
					BoxingGameInfo info = GameManager.GetInstance().gameInfo;
					GameManager.GetInstance().gameInfo.gameState = GameState.Rest;
					
					Commander.GetInstance().Execute(new PlayingRoundStats(true, true));
					Commander.GetInstance().Execute(new PlayingFight(false, true));
					// Both fighters are disabled for the rest and moved to their rest spots in a
					// relaxed pose.
					info.aggressor.IsEnable = false;
					info.defender.IsEnable = false;
					info.player1BoxerController.gameObject.transform.position = GameManager.player1RestPosition;
					BoxerAnimationHelper.PlayAction(info.player1BoxerController.gameObject, BoxerUtils.Strategy.relax);
					info.player2BoxerController.gameObject.transform.position = GameManager.player2RestPosition;
					BoxerAnimationHelper.PlayAction(info.player2BoxerController.gameObject, BoxerUtils.Strategy.relax);
					
					//camera
					GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = false;
					// Together with the Tracer line above, this is undone in RoundStart once the
					// next round is set up.
					GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = false;
					
					Platform.ShowFeatureviewRect(Platform.LAND_TOP_RIGHT);
				}
				
				// Camera shots by delay: camera 1 at once, camera 2 at four seconds and camera 3
				// at eight, each aimed at the same round-girl bone; the rest ends at nine.
				Handler.GetInstance().HandleDelay((m) =>
				                                  {
					if (active)
					{
						GameObject roundGirlCamera = GameObjectPool.GetInstance().Find("roundgirl_camera1");
						LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
						lookAt.location = roundGirlCamera;
						lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
						lookAt.enabled = true;
					}
				}, 0);
				
				Handler.GetInstance().HandleDelay((m) =>
				                                  {
					if (active)
					{
						GameObject roundGirlCamera = GameObjectPool.GetInstance().Find("roundgirl_camera2");
						LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
						lookAt.location = roundGirlCamera;
						lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
						lookAt.enabled = true;
						
						// From here a tap can end the rest early, and the continue hint is shown.
						canTap = true;
						
						GameObjectPool.GetInstance().FindComponent<UILabel>("rest_continue").enabled = true;
					}
				}, 4);
				
				Handler.GetInstance().HandleDelay((m) =>
				                                  {
					if (active)
					{
						GameObject roundGirlCamera = GameObjectPool.GetInstance().Find("roundgirl_camera3");
						LookAt lookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
						lookAt.location = roundGirlCamera;
						lookAt.target = roundGirlPath.transform.Find("Roundgirl/Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bone001").gameObject;
						lookAt.enabled = true;
					}
				}, 8);
				
				// Scheduled for twelve seconds, after the nine-second end step, and gated on
				// active like the other steps.
				Handler.GetInstance().HandleDelay((m) =>
				                                  {
					if (active)
					{
						GameObject playingCamera = GameObjectPool.GetInstance().Find("playing_camera");
						playingCamera.transform.position = GameManager.GetInstance().roundCamera.transform.position;
						playingCamera.transform.rotation = GameManager.GetInstance().roundCamera.transform.rotation;
					}
				}, 12);
				
				
				// Nine-second timeout that does the same as an allowed tap.
				Handler.GetInstance().HandleDelay((m) =>
				                                  {
					if (active)
					{ 
						// Cleared as a tap clears it, so that the next rest's fade-in takes no tap.
						canTap = false;
						
						RoundStart();
						OnInactive(fsmManager, null);

						// Hides the feature view shown at the start of the rest.
						Platform.HideFeatureview();
					}		
				}, 9);
				
				BoxingUIEpic.RunUICommand("black", "blackOut", (UICommandState fadeOutState) =>
				                          {
					switch (fadeOutState) {
					case UICommandState.Stop:
					{
						break;
					}
					}
				});
				
				break;
			}
			}
		});
	}
	
	public override void OnInactive(IFSMManager fsmManager, AbsFSMState successor)
	{
		base.OnInactive(fsmManager, successor);
	}
	
	public override void OnActiveDone(IFSMManager fsmManager, AbsFSMState predecessor)
	{
		
	}
	
	public override void OnInactiveDone(IFSMManager fsmManager, AbsFSMState successor)
	{
		
	}
	
	public override void OnCreate() 
	{
		
	}

	public override void OnDestroy() 
	{
		
	}
	
	/// <summary>
	/// Skips the rest when tapping is allowed.
	/// </summary>
	/// <param name="gesture">Tap gesture.</param>
	public void OnTap(TapGesture gesture)
	{
		// Taps before the four-second step are ignored because canTap is still false.
		if (active && canTap) {

			canTap = false;

			RoundStart();
			OnInactive(fsmManager, null);

			Platform.HideFeatureview();
		}
	}
	
	/// <summary>
	/// Starts the next round.
	/// </summary>
	private void RoundStart()
	{

		// Fades to black again so the camera reset and prefab removal happen under the black
		// screen; the next round is signalled only after the fade-in stops.
		GameObjectPool.GetInstance().Find("black").SetActiveRecursively(true);
		BoxingUIEpic.RunUICommand("black", "blackIn", (UICommandState state) =>
		                          {
			switch (state) {
			case UICommandState.Stop:
			{
				LookAt endLookAt = GameObjectPool.GetInstance().FindComponent<LookAt>("playing_camera");
				// LookAt is turned off before the round girl it was aimed at is destroyed.
				endLookAt.enabled = false;
				Object.Destroy(roundGirlPath);
				Commander.GetInstance().Execute(new PlayingRoundStats(false, true));
				// GameReady is posted after the rest stats are turned off and before camera
				// tracking resumes.
				GameEvent.Post(GameEvent.GameEventType.GameReady);
				
				//camera
				GameObjectPool.GetInstance().FindComponent<Tracer>("playing_camera_holder").enabled = true;
				GameObjectPool.GetInstance().FindComponent<CameraShake>("playing_camera").enabled = true;
				BoxingUIEpic.RunUICommand("black", "blackOut", (UICommandState fadeOutState) =>
				                          {
					switch (fadeOutState) {
					case UICommandState.Stop:
					{
						break;
					}
					}
				});
				break;
			}
			}
		});
	}
}
