/*
 * Handlers for the coin-shop buttons. Each handler passes one product id to the Purchaser
 * singleton: four consumable coin packs and one non-consumable purchase.
 */
using UnityEngine;

public class BuyDialogue_RateClick : MonoBehaviour {

    public void One_Click()
    {
        Purchaser.instance.BuyConsumable(Purchaser.kProductIDConsumable_coin100);
    }
    public void Two_Click()
    {
        Purchaser.instance.BuyConsumable(Purchaser.kProductIDConsumable_coin300);
    }
    public void Three_Click()
    {
        Purchaser.instance.BuyConsumable(Purchaser.kProductIDConsumable_coin500);
    }
    public void Four_Click()
    {
        Purchaser.instance.BuyConsumable(Purchaser.kProductIDConsumable_coin1000);
    }

    /// <summary>
    /// This is the only handler that uses BuyNonConsumable rather than BuyConsumable.
    /// </summary>
    public void noadd() { 
        Purchaser.instance.BuyNonConsumable(Purchaser.kProductIDNonConsumable_noadd);
    }
}
