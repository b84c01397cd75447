/*
 * Button handler that opens another game's store page through Application.OpenURL.
 */
using UnityEngine;

public class PromationScript : MonoBehaviour {

    public void TransportMania_Click() { 

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.vimapgamesstudio.transportmania");
    }
}
