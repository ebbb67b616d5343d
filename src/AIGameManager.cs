/*
 * Loads the two boxers' data and sets them up as each other's opponents when the scene object
 * wakes. Player 1's record is fetched first, and a random boxer for player 2 is only requested
 * inside player 1's callback. Each result is stored on its controller and handed to that boxer's
 * InitializerBoxer before Init runs.
 */
using UnityEngine;
using Jalrinor.Cs;

public class AIGameManager : MonoBehaviour {

	public BoxerController player1;
	public BoxerController player2;
	// Use this for initialization

	void Awake()
	{
		YxThreadHandler.GetInstance().Run<BoxerInfo>(() =>
		                                             {
			return BoxingSqlite.GetInstance().GetPlayerInfo();
		}
		                                             , (player1Info) =>
		                                             {
			player1.BoxerInfo = player1Info;
			player1.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player1.BoxerInfo;
			player1.gameObject.GetComponent<InitializerBoxer>().Init();
			
			YxThreadHandler.GetInstance().Run<BoxerInfo>(() =>
			                                             {
				return BoxingSqlite.GetInstance().RandomBoxer();
			}
			                                             , (player2Info) =>
			                                             {
				player2.BoxerInfo = player2Info;
				player2.gameObject.GetComponent<InitializerBoxer>().boxerInfo = player2.BoxerInfo;
				player2.gameObject.GetComponent<InitializerBoxer>().Init();
			});
		});
		
		// These links are set as soon as the loads are scheduled, without waiting for either
		// callback.
		player1.Opponent = player2;
		player2.Opponent = player1;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
