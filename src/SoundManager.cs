using UnityEngine;
using Jalrinor.Cs;

/// <summary>
/// Plays the game's effects and menu music, loaded by name from Resources "Sounds/", as the music and
/// sound preferences allow. Nothing is heard: each sound played is written to the log.
/// </summary>
public class SoundManager : DontDestroy<SoundManager>
{
	public const string MUSIC_MENU = "music_menu";

	// The music playing now, or null.
	private string music;

	public void PlayEffect (string name)
	{
		if (BoxingPref.GetInstance ().soundOn) {
			Play (name);
		}
	}

	/// <summary>
	/// Starts the menu music when music is on and none is playing; stops it when music is off.
	/// </summary>
	public void CheckAndPlay ()
	{
		if (BoxingPref.GetInstance ().musicOn) {
			if (null == music && Play (MUSIC_MENU)) {
				music = MUSIC_MENU;
			}
		} else if (null != music) {
			Dev.Log.D ("Sound stop: " + music);
			music = null;
		}
	}

	private bool Play (string name)
	{
		if (null == Resources.Load ("Sounds/" + name)) {
			Dev.Log.E ("Sound missing: " + name);
			return false;
		}
		Dev.Log.D ("Sound play: " + name);
		return true;
	}
}
