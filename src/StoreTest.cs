/*
 * Takes the props rows at positions 10 and 11 from the database and attaches them to a
 * DoubleRewards and a GymVIPA item. It then buys each through the shared BoxingStore, passing null
 * as the first argument.
 */
using UnityEngine;
using Jalrinor.Boxing.Stores;
using Jalrinor.Stores;

public class StoreTest : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Dev.Log.D ("StoreTest");
		BoxingStore boxingStore = BoxingStore.GetInstance ();

		DoubleRewards doubleRewards = new DoubleRewards ();
		doubleRewards.SetProps (BoxingSqlite.GetInstance ().SelectAll<Jalrinor.Excel.Json.Props> () [10]);
		doubleRewards.Buy (null, boxingStore);

		GymVIPA gymVipA = new GymVIPA ();
		gymVipA.SetProps (BoxingSqlite.GetInstance ().SelectAll<Jalrinor.Excel.Json.Props> () [11]);
		gymVipA.Buy (null, boxingStore);
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
