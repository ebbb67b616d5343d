/*
 * Plays seven named sound effects in a row at start through the shared SoundManager, so all are
 * triggered in the same frame.
 */
using UnityEngine;

public class SoundTest : MonoBehaviour
{

	void Start ()
	{
		SoundManager.GetInstance ().PlayEffect ("fx_spectators");
		SoundManager.GetInstance ().PlayEffect ("fx_step");
		SoundManager.GetInstance ().PlayEffect ("fx_button");
		SoundManager.GetInstance ().PlayEffect ("fx_left_hook");
		SoundManager.GetInstance ().PlayEffect ("fx_menu_popout");
		SoundManager.GetInstance ().PlayEffect ("fx_lose");
		SoundManager.GetInstance ().PlayEffect ("fx_locked");
	}
	
	void Update ()
	{
	
	}
}
