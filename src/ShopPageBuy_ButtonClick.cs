/*
 * Shop actions that trade the PlayerPrefs coin balance for power-up stock, flag a video request,
 * and slide the shop panels away before the purchase panel comes in. Each Buy reads the coins
 * once. Only when the balance covers the price does it add one to its stock key and subtract the
 * price; otherwise nothing changes.
 */
using UnityEngine;
using System.Collections;

public class ShopPageBuy_ButtonClick : MonoBehaviour {

	/// <summary>
	/// Static flag set by WtachVideo_Click and reset to false in Start. Nothing in this class reads
	/// it.
	/// </summary>
	public static bool isUnityVideoAd;
	
	// Use this for initialization
	void Start () {

		isUnityVideoAd = false;
	}

    public void Buy1_Click() {
		
        int coins = PlayerPrefs.GetInt("coin");
        // Prices are 100 coins for power0, 200 for power1 and power2, and 500 for power3. For
        // example, 250 coins buys power1 and leaves 50.
        if (coins >= 100) { 
            
            PlayerPrefs.SetInt("power0", PlayerPrefs.GetInt("power0") + 1);


            PlayerPrefs.SetInt("coin", coins - 100);
            
        }

      

    }
    public void Buy2_Click() {
        int coins = PlayerPrefs.GetInt("coin");
        if (coins >= 200) { 

            PlayerPrefs.SetInt("power1", PlayerPrefs.GetInt("power1") + 1);


            PlayerPrefs.SetInt("coin", coins - 200);

        }


    }

    public void Buy3_Click() {
        int coins = PlayerPrefs.GetInt("coin");
        if (coins >= 200) { 

            PlayerPrefs.SetInt("power2", PlayerPrefs.GetInt("power2") + 1);


            PlayerPrefs.SetInt("coin", coins - 200);
        }


    }

    public void Buy4_Click() {
        int coins = PlayerPrefs.GetInt("coin");
        if (coins >= 500) { 

            PlayerPrefs.SetInt("power3", PlayerPrefs.GetInt("power3") + 1);


            PlayerPrefs.SetInt("coin", coins - 500);
        }


    }

	public void WtachVideo_Click()
	{
		PlayerPrefs.SetInt ("isShopVideo", 1);
		isUnityVideoAd = true;
	}

	public void IAPbuy_Click()
	{
	
		// Acts only while Go's local y is at or above -180. The IAP panel starts sliding in 0.8 s
		// later, after the 0.5 s exit moves have finished.
		if (GameObject.Find ("Go").transform.localPosition.y >= -180.0f)
		{
			
			iTween.MoveTo (GameObject.Find ("Dialogue"), iTween.Hash ("position", new Vector3 (GameObject.Find ("Dialogue").transform.position.x, 2.0f, 0.0f), "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo (GameObject.Find ("Total"), iTween.Hash ("position", new Vector3 (GameObject.Find ("Total").transform.position.x, 2.0f, 0.0f), "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
			iTween.MoveTo (GameObject.Find ("Go"), iTween.Hash ("position", new Vector3 (GameObject.Find ("Go").transform.position.x, 2.0f, 0.0f), "time", 0.5f, "easetype", iTween.EaseType.easeInBack));
			StartCoroutine (IAP(0.8f));
		}



	}

	IEnumerator IAP (float myTime) {

		yield return new WaitForSeconds (myTime);
		iTween.MoveTo (GameObject.Find ("IAPBuy"), iTween.Hash ("position", new Vector3 (GameObject.Find ("Dialogue").transform.position.x,0.0f,0.0f), "time", 1.0f, "easetype", iTween.EaseType.linear));
	}

	


}
