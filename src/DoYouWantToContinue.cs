/*
 * Drives the "continue?" dialog shown when Play.isContinue is set. The dialog and its play-on and
 * give-up buttons slide in one after another. Once DoYouWantToContinue_ButtonClick reports a
 * choice, they slide out and the choice is applied to the shared Play object: coins are spent for
 * extra moves, time or lives, or the player fails or loses. While isContinue is false, the three
 * objects are held at their starting local positions.
 */
using UnityEngine;
using System.Collections;

public class DoYouWantToContinue : MonoBehaviour {
	public GameObject diag;
	public GameObject playon;
	public GameObject giveon;
	private bool isDroppedIn=false;
	private bool isSentBack=false;
	private Vector3 diagV;
	private Vector3 playonV;
	private Vector3 giveonV;
	private Play myplay;
	void Start () {
		// Requires a scene object named GamePage that has a Play component. That Play supplies the
		// sound source and the move, seconds and life counters changed here.
		myplay=GameObject.Find("GamePage").GetComponent<Play>();
		// These starting positions are where Update snaps the objects back to whenever the dialog
		// is not active.
		diagV = diag.transform.localPosition;
		playonV = playon.transform.localPosition;
		giveonV = giveon.transform.localPosition;
	}
	
	public void Update () {
		if (Play.isContinue==true) {
			// isDroppedIn and isSentBack make the show and hide animations start once each, even though
			// Update sees the flags on every frame.
			if (isDroppedIn==false) {
				isDroppedIn=true;
				StartCoroutine(Butt_Anims(0.3f));
				myplay.mysoundObject.GetComponent<AudioSource>().clip=myplay.mysoundManager.myclip[15];
				myplay.mysoundObject.GetComponent<AudioSource>().Play();
			}
			if (DoYouWantToContinue_ButtonClick.issendDiagBack==true && isSentBack == false) {
				isSentBack=true;
				StartCoroutine(Butt_Anims_Back());
				myplay.mysoundObject.GetComponent<AudioSource>().clip=myplay.mysoundManager.myclip[15];
				myplay.mysoundObject.GetComponent<AudioSource>().Play();
			}
		
		} 
		else {
			diag.transform.localPosition = diagV;
			playon.transform.localPosition = playonV;
			giveon.transform.localPosition = giveonV;
		}
	
	}
	
	/// <summary>
	/// The dialog slides to y 0 straight away. The play-on button drops in after myTime (0.3 s from
	/// Update), and the give-up button drops in 0.3 s after that, to y -0.2.
	/// </summary>
	IEnumerator Butt_Anims(float myTime)
	{
		iTween.MoveTo (diag, iTween.Hash("position",new Vector3(diag.transform.position.x,0,0),"time",0.4,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (myTime);
		iTween.MoveTo (playon, iTween.Hash("position",new Vector3(playon.transform.position.x, 0f,0f),"time",0.4,"easetype",iTween.EaseType.easeOutBounce));
		yield return new WaitForSeconds (0.3f);
		iTween.MoveTo (giveon, iTween.Hash("position",new Vector3(giveon.transform.position.x, -0.2f,0f),"time",0.4,"easetype",iTween.EaseType.easeOutBounce));
	}

	/// <summary>
	/// All three objects leave together toward y 2. The 0.4 s wait matches the tween time, so the
	/// choice takes effect only after they are off the dialog area.
	/// </summary>
	IEnumerator Butt_Anims_Back()
	{
		iTween.MoveTo (diag, iTween.Hash("position",new Vector3(diag.transform.position.x,2,0),"time",0.4,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (playon, iTween.Hash("position",new Vector3(playon.transform.position.x, 2,0f),"time",0.4,"easetype",iTween.EaseType.easeInBack));
		iTween.MoveTo (giveon, iTween.Hash("position",new Vector3(giveon.transform.position.x, 2,0f),"time",0.4,"easetype",iTween.EaseType.easeInBack));
		yield return new WaitForSeconds (0.4f);
		// mode 1 is play on, and it costs 50 coins, read from and written to PlayerPrefs "coin".
		// In Mode 1 it adds 10 seconds in time mode or 5 moves otherwise. In Mode 2 it sets life
		// back to 3. For example, 120 coins becomes 70. With fewer than 50 coins, nothing is spent
		// and isInsufficientCoin is raised, which CoinDialogue then handles.
		if(DoYouWantToContinue_ButtonClick.mode==1){
			if(ModeScreen.Mode==1){
				if(PlayerPrefs.GetInt("coin")>=50){
					if(Play.isTimeMode ){
						myplay.seconds+=10;
					}else{
						myplay.move+=5;
					}
					PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")-50);
				}else{
					Play.isInsufficientCoin = true;
				}
			}else if(ModeScreen.Mode==2){
				if(PlayerPrefs.GetInt("coin")>=50){
					myplay.life=3;
					PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin")-50);
				}else{
					Play.isInsufficientCoin = true;
				}
			}
		}else if(DoYouWantToContinue_ButtonClick.mode==2){
			if(ModeScreen.Mode==1){
				Play.isLevelFailedAlert=true;
			}else if(ModeScreen.Mode==2){
				Play.isGameOver=true;
			}
		}
		// Resetting these flags lets the next isContinue show the dialog again. Setting isContinue
		// false makes Update snap the objects back home.
		isDroppedIn = false;
		isSentBack = false;
		DoYouWantToContinue_ButtonClick.issendDiagBack = false;
		Play.isContinue = false;
	}
}
