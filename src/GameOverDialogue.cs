/*
 * Drives the game-over dialog: each frame it refreshes the score and coin labels, and when
 * Play.isGameOver is set it slides the dialog and its buttons in and submits the score. When
 * GameOverClick raises issendDiagBack, it slides them out and then loads the scene chosen by
 * GameOverClick.mode. The two private bools keep each animation to a single start, even though the
 * static flags stay set across frames.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GameOverDialogue : MonoBehaviour {

    
	public GameObject diag;
	public GameObject share;
	public GameObject invite;
	public GameObject buy;
    public GameObject watchVideo;

    private bool isDroppedIn;
    private bool isSentBack;    
    private Play myplay;
    private UILabel Myscore;
    private UILabel MyCoin;


    // Use this for initialization
    void Start () {

        isDroppedIn = false;
        isSentBack = false;      
        myplay = GameObject.Find("GamePage").GetComponent<Play>();

        // The labels are found by child indexes 13 and 14 of diag, so reordering diag's children
        // changes which objects are read.
        Myscore = diag.transform.GetChild(13).GetComponent<UILabel>();
        MyCoin = diag.transform.GetChild(14).GetComponent<UILabel>();

    }
 
    public void Update()
    {
        Myscore.text = "Score : " + myplay.score;

        // Coins come from the saved coin preference rather than from Play.
        MyCoin.text = "Coins : " + PlayerPrefs.GetInt("coin");

        if (Play.isGameOver)
        {
            // Play.isGameOver stays true across frames; isDroppedIn makes the slide-in, score submit and
            // sound run once.
            if (!isDroppedIn)
            {
                isDroppedIn = true;

                StartCoroutine(Butt_Anims(0));

                // Both transitions play clip 15 from the sound manager through Play's shared audio
                // source.
                myplay.mysoundObject.GetComponent<AudioSource>().clip = myplay.mysoundManager.myclip[15];

                myplay.mysoundObject.GetComponent<AudioSource>().Play();
            }

            // Only checked while the game is over, and isSentBack starts the slide-out once per
            // click sequence.
            if (GameOverClick.issendDiagBack)
            {
                if (!isSentBack)
                {
                    isSentBack = true;

                    StartCoroutine(Butt_Anims_Back());

                    myplay.mysoundObject.GetComponent<AudioSource>().clip = myplay.mysoundManager.myclip[15];

                    myplay.mysoundObject.GetComponent<AudioSource>().Play();
                }
            }
        }
    }
 
    /// <summary>
    /// The score is submitted as soon as the coroutine starts, before the myTime delay; the panel
    /// then drops to y 0.1, and share and invite follow 0.3 seconds apart with a bounce.
    /// </summary>
    IEnumerator Butt_Anims(float myTime)
    {
        _GoogleService.SubmitScore(myplay.score, "YOUR_SCORE_LEADERBOARD_ID");

        yield return new WaitForSeconds(myTime);

        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 0.1f, 0), "time", 0.5, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(0.3f);

        iTween.MoveTo(share, iTween.Hash("position", new Vector3(share.transform.position.x, -0.25f, 0), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));

        yield return new WaitForSeconds(0.3f);

        iTween.MoveTo(invite, iTween.Hash("position", new Vector3(invite.transform.position.x, -0.25f, 0), "time", 0.4, "easetype", iTween.EaseType.easeOutBounce));

    }

    IEnumerator Butt_Anims_Back()
    {
        iTween.MoveTo(diag, iTween.Hash("position", new Vector3(diag.transform.position.x, 3f, 0), "time", 0.5, "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(share, iTween.Hash("position", new Vector3(share.transform.position.x, 3f, 0), "time", 0.5, "easetype", iTween.EaseType.easeInBack));

        iTween.MoveTo(invite, iTween.Hash("position", new Vector3(invite.transform.position.x, 3f, 0), "time", 0.5, "easetype", iTween.EaseType.easeInBack));

        // Waits for the 0.5 second tweens to finish before loading; with mode 0 no scene is
        // loaded.
        yield return new WaitForSeconds(0.5f);

        if (GameOverClick.mode == 2)
        {
            SceneManager.LoadScene("HomePage");
        }

        if (GameOverClick.mode == 3)
        {
            SceneManager.LoadScene("GamePlay");
        }
        if (GameOverClick.mode == 4)
        {
            SceneManager.LoadScene("ShopPage");
        }

    }
}
