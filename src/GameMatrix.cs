using UnityEngine;

/// <summary>
/// Level data of the normal mode (Mode 1). One row of the table per level kind; level n plays row
/// (n-1) mod the row count, so every level number on the map has a board. LoadLevel runs inside
/// Play.Start, after initialiseVariables and before DrawLevel.
/// </summary>
public class GameMatrix : MonoBehaviour
{
	// Tile under each cell: 0 draws back[0], 1 draws back[1] (a checker board).
	public static int[,] border = new int[Play.row, Play.col];

	// Goal kinds of the table.
	const int BALLOON = 0, SCORE = 1, COIN = 2, CHARACTER = 3, BIRD = 4, FISH = 5, PEARL = 6, BOSS = 7,
		SAVE = 8, TAP = 9, FRUIT = 10, BIGBOSS = 11, BEAR = 12, BIRDFLY = 13;

	// kind, moves, seconds, then the goal counts (one per target, or the single total).
	static readonly int[][] goal = {
		new[] { BALLOON, 20, 0, 8 },			//1  collect balloons
		new[] { SCORE, 20, 0, 1500 },			//2  score, ice
		new[] { SCORE, 0, 60, 1200 },			//3  time level
		new[] { COIN, 20, 0, 6 },				//4  coins, locks
		new[] { CHARACTER, 30, 0, 1, 1 },		//5  characters
		new[] { BIRD, 30, 0, 2 },				//6  bird home
		new[] { FISH, 25, 0, 2 },				//7  fish home, water
		new[] { PEARL, 30, 0, 2 },				//8  pearls, shells, bricks
		new[] { BOSS, 25, 0, 6 },				//9  boss, bricks
		new[] { SAVE, 30, 0, 1, 1 },			//10 save balloon
		new[] { TAP, 0, 0, 3, 3 },				//11 tap
		new[] { FRUIT, 0, 0, 3, 3 },			//12 fruit ninja
		new[] { BIGBOSS, 25, 0, 6, 6 },			//13 big boss
		new[] { BEAR, 25, 0, 1, 1 },			//14 bears
		new[] { BIRDFLY, 30, 0, 1, 1 },			//15 bird fly
	};

	// One char a cell, row 0 on top. '.' cell, '#' hole, 'L' lock, 'I' ice, 'W' water, 'B' brick (59),
	// 'S' shell (57), 'N' nest (bird home), 'H' bird (55), 'F' fish (56), '1'-'4' character 51-54,
	// 'a'-'c' bear of target 0-2 (bearMatrix 1-3), 'p'-'r' bird-fly piece of target 0-2 (birdNo).
	static readonly string[][] layout = {
		new[] { "........", "........", "........", "........", "........", "........", "........", "........" },
		new[] { "#......#", "........", "........", "..IIII..", "..IIII..", "........", "........", "#......#" },
		new[] { "........", "........", ".#....#.", "........", "........", ".#....#.", "........", "........" },
		new[] { "........", "........", "........", "LL....LL", "........", "........", "........", "##....##" },
		new[] { "..#..#..", "........", "..1..2..", "........", "........", "........", "........", "#......#" },
		new[] { "NNNNNNNN", "NNNNNNNN", "........", "..H..H..", "........", "........", "........", "##....##" },
		new[] { "WWWWWWWW", "........", "..F..F..", "........", "........", "........", "........", "#......#" },
		new[] { "B......B", "........", "..S..S..", "........", "........", "........", "........", "........" },
		new[] { "........", "........", "........", "B......B", "........", "........", "........", "#......#" },
		new[] { "........", "........", "........", "........", "........", "........", "........", "........" },
		new[] { "........", "........", "........", "........", "........", "........", "........", "........" },
		new[] { "........", "........", "........", "........", "........", "........", "........", "........" },
		new[] { "#......#", "........", "........", "...II...", "...II...", "........", "........", "#......#" },
		new[] { "........", "........", "........", "..a..b..", "........", "........", "........", "##....##" },
		new[] { "..#..#..", "........", "..p..q..", "........", "........", "........", "........", "#......#" },
	};

	public void LoadLevel(int level)
	{
		Play play = GetComponent<Play>();
		int n = ((level - 1) % goal.Length + goal.Length) % goal.Length;
		int[] g = goal[n];
		string[] map = layout[n];
		int kind = g[0];

		for (int i = 0; i < Play.row; i++)
		{
			for (int j = 0; j < Play.col; j++)
			{
				char ch = map[i][j];
				border[i, j] = (i + j) % 2;
				Play.stone[i, j] = 1;
				if (ch == '#') Play.stone[i, j] = -1;
				else if (ch == 'L') Play.lockMatrix[i, j] = 1;
				else if (ch == 'I') Play.iceMatrix[i, j] = 1;
				else if (ch == 'W') Play.waterMatrix[i, j] = 1;
				else if (ch == 'N') Play.nestMatrix[i, j] = 1;
				else if (ch == 'B') Play.stone[i, j] = 59;
				else if (ch == 'S') Play.stone[i, j] = 57;
				else if (ch == 'H') Play.stone[i, j] = 55;
				else if (ch == 'F') Play.stone[i, j] = 56;
				else if (ch >= '1' && ch <= '4') Play.stone[i, j] = 51 + (ch - '1');
				else if (ch >= 'a' && ch <= 'c') Play.bearMatrix[i, j] = 1 + (ch - 'a');
				else if (ch >= 'p' && ch <= 'r') Play.stone[i, j] = 61 + (ch - 'p');
			}
		}

		// Budget: moves, or seconds in a time level.
		play.move = g[1];
		play.seconds = g[2];
		Play.isTimeMode = g[2] > 0;

		// Every goal field is written, so nothing is left over from the scene or the last level.
		int count = g.Length - 3;
		play.noOfBalloons = kind == BALLOON ? count : 0;
		play.targetScore = kind == SCORE ? g[3] : 0;
		play.totalNoOfCoinToBeCollected = kind == COIN ? g[3] : 0;
		play.noOfCharacters = kind == CHARACTER ? count : 0;
		play.totalNoOfBirdToBeCollected = kind == BIRD ? g[3] : 0;
		play.totalNoOfFishToBeCollected = kind == FISH ? g[3] : 0;
		play.totalNoOfPearlToBeCollected = kind == PEARL ? g[3] : 0;
		play.bossHealth = kind == BOSS ? g[3] : 0;
		play.noOfSaveBalloons = kind == SAVE ? count : 0;
		play.noOfTapBalloons = kind == TAP ? count : 0;
		play.noOfFruitNinjaBalloons = kind == FRUIT ? count : 0;
		play.noOfBigBoss = kind == BIGBOSS ? count : 0;
		play.noOfBears = kind == BEAR ? count : 0;
		play.noOfBirdFly = kind == BIRDFLY ? count : 0;
		for (int k = 0; k < 4; k++)
		{
			int v = k < count ? g[3 + k] : 0;
			play.totalNoOfBalloonToBeCollected[k] = kind == BALLOON ? v : 0;
			play.characterNo[k] = k;
			play.totalNoOfCharacterToBeCollected[k] = kind == CHARACTER ? v : 0;
			play.totalNoOfSaveBalloonToBeCollected[k] = kind == SAVE ? v : 0;
			play.totalNoOfTapBalloonToBeCollected[k] = kind == TAP ? v : 0;
			play.totalNoOfFruitNinjaToBeCollected[k] = kind == FRUIT ? v : 0;
			play.totalNoOfBigBossToBeCollected[k] = kind == BIGBOSS ? v : 0;
			play.totalNoOfBearToBeCollected[k] = kind == BEAR ? v : 0;
			play.birdNo[k] = 61 + k;
			play.totalNoOfBirdFlyToBeCollected[k] = kind == BIRDFLY ? v : 0;
		}

		Play.isBird = kind == BIRD;
		Play.isFish = kind == FISH;
		Play.isPearl = kind == PEARL;
		Play.isBoss = kind == BOSS;
		Play.isCoin = kind == COIN;
		Play.isSaveBalloon = kind == SAVE;
		Play.isTap = kind == TAP;
		Play.isFruitNinja = kind == FRUIT;
		Play.isBigBoss = kind == BIGBOSS;
		Play.isBear = kind == BEAR;
		Play.isBirdFly = kind == BIRDFLY;
	}
}
