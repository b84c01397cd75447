/*
 * Buys the no-ads product from the level-complete dialog. The purchase only goes ahead once the
 * invite button's local y is at least 1335f.
 */
using UnityEngine;

public class GameplayNoAds : MonoBehaviour {

	public void noAds_Click() {
		if(GameObject.Find("LevelCompleteDialogue").GetComponent<LvlCompleteDialogue>().invite.transform.localPosition.y>=1335f){
			// Levels that are not multiples of 5 and are not level 1 always allow the purchase.
			// For the others, PlayerPrefs "PoppyHome" plus the level number must equal 1; level
			// 10, for example, checks "PoppyHome10".
			if(LoadLevel.currentLevel%5!=0 && LoadLevel.currentLevel!=1){
				Purchaser.instance.BuyNonConsumable(Purchaser.kProductIDNonConsumable_noadd);
			}else if(PlayerPrefs.GetInt("PoppyHome"+LoadLevel.currentLevel)==1){
				Purchaser.instance.BuyNonConsumable(Purchaser.kProductIDNonConsumable_noadd);
			}
		}
	}
}
