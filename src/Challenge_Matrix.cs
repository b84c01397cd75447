using UnityEngine;

/// <summary>
/// Level data of the challenge mode (Mode 2, levels 0..48: a board and moves, no goals; lives and
/// the pumped balloons make the game) and of the holiday mode (Mode 3, levels 1..100: rescue
/// missions, won only by saving the rescue balloons).
/// </summary>
public class Challenge_Matrix : MonoBehaviour
{
	// One char a cell, row 0 on top: '.' cell, '#' hole, 'I' ice, 'L' lock.
	static readonly string[][] layout = {
		new[] { "........", "........", "........", "........", "........", "........", "........", "........" },
		new[] { "#......#", "........", "........", "........", "........", "........", "........", "#......#" },
		new[] { "........", "........", "..IIII..", "........", "........", "..IIII..", "........", "........" },
		new[] { "........", "........", "........", "#......#", "#......#", "........", "........", "........" },
		new[] { "........", "........", "........", "...LL...", "........", "........", "........", "##....##" },
		new[] { ".#....#.", "........", "........", "........", "........", "........", "........", ".#....#." },
		new[] { "........", "........", "........", "...II...", "...II...", "........", "........", "........" },
	};

	public void LoadLevel(int level)
	{
		Play play = GetComponent<Play>();
		string[] map = layout[(level % layout.Length + layout.Length) % layout.Length];
		for (int i = 0; i < Play.row; i++)
		{
			for (int j = 0; j < Play.col; j++)
			{
				// drawBackMatrix reads GameMatrix.border in every mode.
				GameMatrix.border[i, j] = (i + j) % 2;
				Play.stone[i, j] = map[i][j] == '#' ? -1 : 1;
				if (map[i][j] == 'I') Play.iceMatrix[i, j] = 1;
				if (map[i][j] == 'L') Play.lockMatrix[i, j] = 1;
			}
		}

		// Holiday levels rescue 1 balloon (levels 1-10), 2 (11-20), 3 (21-30), then again from 1; each
		// target is one balloon, with more moves for more targets.
		int saves = ModeScreen.Mode == 3 ? 1 + Mathf.Abs((level - 1) / 10) % 3 : 0;
		play.move = ModeScreen.Mode == 3 ? 15 + 10 * saves : 99;
		play.seconds = 0;
		play.noOfSaveBalloons = saves;
		play.noOfBalloons = 0;
		play.noOfCharacters = 0;
		play.noOfBirdFly = 0;
		play.noOfBears = 0;
		play.noOfBigBoss = 0;
		play.noOfTapBalloons = 0;
		play.noOfFruitNinjaBalloons = 0;
		play.targetScore = 0;
		play.bossHealth = 0;
		play.totalNoOfBirdToBeCollected = 0;
		play.totalNoOfFishToBeCollected = 0;
		play.totalNoOfPearlToBeCollected = 0;
		play.totalNoOfCoinToBeCollected = 0;
		for (int k = 0; k < 4; k++)
		{
			play.totalNoOfSaveBalloonToBeCollected[k] = k < saves ? 1 : 0;
			play.totalNoOfBalloonToBeCollected[k] = 0;
			play.totalNoOfCharacterToBeCollected[k] = 0;
			play.totalNoOfBirdFlyToBeCollected[k] = 0;
			play.totalNoOfBearToBeCollected[k] = 0;
			play.totalNoOfBigBossToBeCollected[k] = 0;
			play.totalNoOfTapBalloonToBeCollected[k] = 0;
			play.totalNoOfFruitNinjaToBeCollected[k] = 0;
		}

		Play.isSaveBalloon = ModeScreen.Mode == 3;
		Play.isTimeMode = false;
		Play.isBird = false;
		Play.isFish = false;
		Play.isPearl = false;
		Play.isBoss = false;
		Play.isCoin = false;
		Play.isTap = false;
		Play.isFruitNinja = false;
		Play.isBigBoss = false;
		Play.isBear = false;
		Play.isBirdFly = false;
	}
}
