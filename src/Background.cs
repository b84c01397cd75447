/// <summary>
/// Shows one of five child backgrounds when the scene starts, chosen by LoadLevel.currentLevel.
/// Levels are grouped into bands of ten that repeat every fifty levels, up to level 300. Start
/// activates the child for the level's band and deactivates the other four. If the level matches
/// none of the five tests (for example 0, or anything above 300), no child is changed and each
/// keeps the active state set in the scene. All five tests run one after another, so if a level
/// matched two of them, the later block would win.
/// </summary>
public class Background : UnityEngine.MonoBehaviour
{
    private void Start()
    {
        // First band of each fifty: levels 1–10, 51–60, 101–110, 151–160, 201–210 and 251–260 show
        // child 0. For example, level 57 passes the test 57 > 50 && 57 <= 60.
        if ((LoadLevel.currentLevel >= 1 && LoadLevel.currentLevel <= 10) || (LoadLevel.currentLevel > 50 && LoadLevel.currentLevel <= 60) || (LoadLevel.currentLevel >= 100 && LoadLevel.currentLevel <= 110) || (LoadLevel.currentLevel > 150 && LoadLevel.currentLevel <= 160) || (LoadLevel.currentLevel >= 201 && LoadLevel.currentLevel <= 210) || (LoadLevel.currentLevel > 250 && LoadLevel.currentLevel <= 260))
        {
            this.transform.GetChild(0).gameObject.SetActive(true);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Second band (11–20, 61–70, and so on) shows child 1. For example, level 165 passes the
        // test 165 > 160 && 165 <= 170.
        if ((LoadLevel.currentLevel > 10 && LoadLevel.currentLevel <= 20) || (LoadLevel.currentLevel > 60 && LoadLevel.currentLevel <= 70) || (LoadLevel.currentLevel > 110 && LoadLevel.currentLevel <= 120) || (LoadLevel.currentLevel > 160 && LoadLevel.currentLevel <= 170) || (LoadLevel.currentLevel > 210 && LoadLevel.currentLevel <= 220) || (LoadLevel.currentLevel > 260 && LoadLevel.currentLevel <= 270))
        {
            this.transform.GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(1).gameObject.SetActive(true);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Third band (21–30, 71–80, and so on) shows child 2.
        if ((LoadLevel.currentLevel > 20 && LoadLevel.currentLevel <= 30) || (LoadLevel.currentLevel > 70 && LoadLevel.currentLevel <= 80) || (LoadLevel.currentLevel > 120 && LoadLevel.currentLevel <= 130) || (LoadLevel.currentLevel > 170 && LoadLevel.currentLevel <= 180) || (LoadLevel.currentLevel > 220 && LoadLevel.currentLevel <= 230) || (LoadLevel.currentLevel > 270 && LoadLevel.currentLevel <= 280))
        {
            this.transform.GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(true);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Fourth band (31–40, 81–90, and so on) shows child 3. For example, level 135 falls in 130
        // < 135 <= 140.
        if ((LoadLevel.currentLevel > 30 && LoadLevel.currentLevel <= 40) || (LoadLevel.currentLevel > 80 && LoadLevel.currentLevel <= 90) || (LoadLevel.currentLevel > 130 && LoadLevel.currentLevel <= 140) || (LoadLevel.currentLevel > 180 && LoadLevel.currentLevel <= 190) || (LoadLevel.currentLevel > 230 && LoadLevel.currentLevel <= 240) || (LoadLevel.currentLevel > 280 && LoadLevel.currentLevel <= 290))
        {
            this.transform.GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(true);
            this.transform.GetChild(4).gameObject.SetActive(false);
        }

        // Last band of each fifty (41–50, 91–100, and so on up to 291–300) shows child 4. Level
        // 200 lands only here, because the first test starts its band at 201.
        if ((LoadLevel.currentLevel > 40 && LoadLevel.currentLevel <= 50) || (LoadLevel.currentLevel > 90 && LoadLevel.currentLevel <= 100) || (LoadLevel.currentLevel > 140 && LoadLevel.currentLevel <= 150) || (LoadLevel.currentLevel > 190 && LoadLevel.currentLevel <= 200) || (LoadLevel.currentLevel > 240 && LoadLevel.currentLevel <= 250) || (LoadLevel.currentLevel > 290 && LoadLevel.currentLevel <= 300))
        {
            this.transform.GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(true);
        }

    }
}
