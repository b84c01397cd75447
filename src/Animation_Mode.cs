/*
 * Slides the three mode objects to x = 0 at startup, each keeping its current y, with a 0.8-second
 * spring ease through iTween. Update does nothing.
 */
using UnityEngine;

public class Animation_Mode : MonoBehaviour {

	public GameObject NormalMode,ChallengeMode,HoliDayMode;

	void Start()
	{
		iTween.MoveTo(NormalMode, iTween.Hash("position",new Vector3(0f,NormalMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(ChallengeMode, iTween.Hash("position",new Vector3(0f,ChallengeMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
		iTween.MoveTo(HoliDayMode, iTween.Hash("position",new Vector3(0f,HoliDayMode.transform.position.y,0f),"time",0.8f,"easetype",iTween.EaseType.spring));
	}

	void Update()
	{
	
	}
}
