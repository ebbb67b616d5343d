// Stand-in for the store's billing service. It answers unpaid: no purchase goes through, unless a test itself
// has called SetPaid for that product. A paid purchase of a pack (a numeric product id) is reported to the
// UnityHandler components as the native side would.
using System.Collections.Generic;
using UnityEngine;

public static class Billing
{
	private static readonly HashSet<string> paid = new HashSet<string>();

	public static void SetPaid(string productId) { paid.Add(productId); }

	public static bool Purchase(string productId)
	{
		bool isPaid = paid.Remove(productId);
		Debug.Log("Billing: " + productId + (isPaid ? " paid" : " unpaid"));
		int pack;
		if (isPaid && int.TryParse(productId, out pack))
			foreach (UnityHandler h in Resources.FindObjectsOfTypeAll(typeof(UnityHandler))) h.PurchaseSucceeded(pack);
		return isPaid;
	}
}
