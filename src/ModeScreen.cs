/*
 * Runs the mode-select screen: the click handlers in NormalMode, ChallengeMode and HoliDayMode set
 * the static Mode number and one of three flags, and Update here polls those flags every frame.
 * When a flag is found set, it is cleared, the buttons are tweened sideways, a sound plays and
 * LoadModeScene starts. After its delay, the coroutine shows the loading bar's first child and
 * loads the scene chosen by Mode rather than by whichever flag fired.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class ModeScreen : MonoBehaviour {

//1 = Normal Mode
//2 = Challenge Mode
//3 = Holi Day Mode

	public static int Mode;
	/// <summary>
	/// Static so that the click handlers can set them without a reference to this component; Update
	/// clears whichever one it acts on.
	/// </summary>
	public static bool isChallengeMode;
	public static bool isNormalMode;
	public static bool isHoliDayMode;
	public GameObject NormalMode,ChallengeMode,HoliDayMode;

	void Start()
	{
		
	}

	void Update()
	{
		if(isNormalMode)
		{
			// Normal and holiday buttons move to x = -1 and the challenge button to x = 1, keeping
			// y, over 0.8 s; all three branches use the same moves.
			iTween.MoveTo(NormalMode, iTween.Hash("position",new Vector3(-1f,NormalMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(ChallengeMode, iTween.Hash("position",new Vector3(1f,ChallengeMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(HoliDayMode, iTween.Hash("position",new Vector3(-1f,HoliDayMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			
			// Cleared at once, because a flag left set would restart the tweens, replay the sound
			// and start another load coroutine on every frame.
			isNormalMode = false;

            GameObject.Find("Sound").GetComponent<AudioSource>().Play();
			StartCoroutine(LoadModeScene(0.4f));
			
		}
		else if (isChallengeMode) 
		{
				
			iTween.MoveTo(NormalMode, iTween.Hash("position",new Vector3(-1f,NormalMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(ChallengeMode, iTween.Hash("position",new Vector3(1f,ChallengeMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(HoliDayMode, iTween.Hash("position",new Vector3(-1f,HoliDayMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			
			isChallengeMode = false;

            GameObject.Find("Sound").GetComponent<AudioSource>().Play();
			StartCoroutine(LoadModeScene(0.4f));
		}
		else if(isHoliDayMode)
		{

			iTween.MoveTo(NormalMode, iTween.Hash("position",new Vector3(-1f,NormalMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(ChallengeMode, iTween.Hash("position",new Vector3(1f,ChallengeMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			iTween.MoveTo(HoliDayMode, iTween.Hash("position",new Vector3(-1f,HoliDayMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
			
			isHoliDayMode = false;
			GameObject.Find("Sound").GetComponent<AudioSource>().Play();
			StartCoroutine(LoadModeScene(0.4f));
		}
		
	
	}

	/// <summary>
	/// Waits myTime seconds, which is 0.4 from Update and so before the 0.8 s tweens end. A Mode
	/// other than 1, 2 or 3 shows no loading bar and loads nothing.
	/// </summary>
	IEnumerator LoadModeScene(float myTime)
	{
		yield return new WaitForSeconds (myTime);

		if(Mode == 1)
		{
			GameObject.Find("LoadingBar").transform.GetChild(0).gameObject.SetActive(true);
			SceneManager.LoadScene("LevelPage");
		}

		if(Mode == 2)
		{
			GameObject.Find("LoadingBar").transform.GetChild(0).gameObject.SetActive(true);
			SceneManager.LoadScene("GamePlay");		//For Challenge Mode
		}

		if(Mode == 3)
		{
			GameObject.Find("LoadingBar").transform.GetChild(0).gameObject.SetActive(true);
			SceneManager.LoadScene("LevelPage_HoliDay");
		}
	}
}
