using UnityEngine;
using Billing;

/// <summary>
/// Sells the coin packs (consumables) and ad removal (non-consumable) through the store. A paid coin pack
/// adds its coins to "coin"; paid ad removal sets "noads" to 1. A refused purchase credits nothing.
/// </summary>
public class Purchaser : MonoBehaviour {

	public static Purchaser instance;

	public static string kProductIDConsumable_coin100 = "coin100";
	public static string kProductIDConsumable_coin300 = "coin300";
	public static string kProductIDConsumable_coin500 = "coin500";
	public static string kProductIDConsumable_coin1000 = "coin1000";
	public static string kProductIDNonConsumable_noadd = "noads";

	// Later copies destroy themselves, so only the first instance survives scene loads.
	void Awake()
	{
		if (instance != null) {
			Destroy (gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}

	public void BuyConsumable(string productId)
	{
		BuyProductID (productId);
	}

	public void BuyNonConsumable(string productId)
	{
		BuyProductID (productId);
	}

	void BuyProductID(string productId)
	{
		Store.Purchase (productId, ProcessPurchase);
	}

	void ProcessPurchase(string productId, bool paid)
	{
		if (!paid) {
			Debug.Log ("OnPurchaseFailed: " + productId);
			return;
		}
		if (productId == kProductIDConsumable_coin100) {
			AddCoins (100);
		} else if (productId == kProductIDConsumable_coin300) {
			AddCoins (300);
		} else if (productId == kProductIDConsumable_coin500) {
			AddCoins (500);
		} else if (productId == kProductIDConsumable_coin1000) {
			AddCoins (1000);
		} else if (productId == kProductIDNonConsumable_noadd) {
			PlayerPrefs.SetInt ("noads", 1);
		}
	}

	void AddCoins(int coins)
	{
		PlayerPrefs.SetInt ("coin", PlayerPrefs.GetInt ("coin") + coins);
	}
}
