/*
 * Confirms the chosen ring for a quick match. Inside the playing-scene parameter callback, a
 * locked ring posts a locked-scene event and retires the quick-play selection character.
 * Otherwise, the ring goes into the parameter, round count and length go into preferences, and
 * quick-play boxer selection runs.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Scenes;
using Jalrinor.Events;
using Jalrinor.Excel.Json;

public class SelectScenePlay : BoxingCommand
{
	public override void Execute (Commander commander, object obj)
	{
		SceneAdapter sceneAdapter = goPool.FindComponent<SceneAdapter>("Scene");
		UIGallery sceneGallery = goPool.FindComponent<UIGallery>("scene_uigallery");
		// Round time comes from a minute chooser, while round count comes from an array chooser.
		SceneAdapter.MinuteChooser roundTime = goPool.FindComponent<SceneAdapter>("Scene").roundTime;
		SceneAdapter.ArrayChooser roundCount = goPool.FindComponent<SceneAdapter>("Scene").roundCount;
		BoxingSceneParam.Get("BoxingPlaying", sceneParam =>
		   {
				// A locked ring goes no further: the locked-ring dialog is asked for and the ring
				// choice comes back.
				if (sceneAdapter.GetItem(sceneGallery.currentIndex).Locked) {
					SceneLocked(sceneAdapter.GetItem(sceneGallery.currentIndex));
					BoxingUIEpic.GetInstance().Retire(BoxingUIEpic.CharacterName.SelectBoxerQuickPlay);
					return;
				}
				SceneManager sceneManager = SceneManager.GetInstance();
				BoxingPlayingSceneParam param = sceneParam as BoxingPlayingSceneParam;
				param.scene = sceneAdapter.GetItem(sceneGallery.currentIndex);
				BoxingPref.GetInstance().roundCount = roundCount.Current();
				// The chooser gives minutes and the preference holds seconds: 3 becomes 180.
				BoxingPref.GetInstance().roundTime = roundTime.Current() * 60;
				sceneManager.SetSceneParams("BoxingPlaying", param);
				// This sub-command runs on the singleton commander, not the one passed in.
				SingletonScript<Commander>.GetInstance().Execute(new SelectBoxerQuickPlay());
            	OnExecuteEnd(commander, obj);
		   });
	}
	
	/// <summary>
	/// Hands the locked ring to its UI handler through a posted event rather than a direct call.
	/// </summary>
	private void SceneLocked(Scene scene) {
		UIHandlerLockedScene.LockedSceneEvent e = new UIHandlerLockedScene.LockedSceneEvent();
		e.scene = scene;
		Jalrinor.Events.EventManager.GetInstance().Post (e);
	}
}
