/*
 * Places sixteen hand-measured dots scaled by a radius that DealRadius returns from 1. It then
 * passes (0.6, -0.6) to WholeDisplacement and turns an index list into line models through
 * IntsToLineModels before CompLine.
 */
using UnityEngine;

public class Level42Controller : BaseLevelController {

	float radius = 1f;

	/**
	 * 抽象人
	 */
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
		circles = new GameObject[16];
		circlePoss = new Vector3[circles.Length];

		// The coordinates are measured decimals, not formulas: dot 4, at y = 3.56·radius, is the
		// highest point, and dots 10 and 11, near y = -0.99·radius, are the lowest.
		circlePoss [0] = new Vector3(-0.79f* radius, 0.6f* radius, GameController.circleZ);
		circlePoss [1] = new Vector3(0.01f* radius, 1.23f* radius, GameController.circleZ);
		circlePoss [2] = new Vector3(-0.25f* radius, 2.16f* radius, GameController.circleZ);
		circlePoss [3] = new Vector3(-0.64f* radius, 3.01f* radius, GameController.circleZ);
		circlePoss [4] = new Vector3(-0.24f* radius, 3.56f* radius, GameController.circleZ);
		circlePoss [5] = new Vector3(0.22f* radius, 2.66f* radius, GameController.circleZ);
		circlePoss [6] = new Vector3(0.23f* radius, 2.17f* radius, GameController.circleZ);
		circlePoss [7] = new Vector3(0.58f* radius, 1.47f* radius, GameController.circleZ);
		circlePoss [8] = new Vector3(0.59f* radius, 1.15f* radius, GameController.circleZ);
		circlePoss [9] = new Vector3(0.6f* radius, 0.06f* radius, GameController.circleZ);

		// Dots 10 and 11, at x = 1.98·radius and -2.8·radius, set the width, so the picture
		// reaches further left of x = 0 than right.
		circlePoss [10] = new Vector3(1.98f* radius, -0.99f* radius, GameController.circleZ);
		circlePoss [11] = new Vector3(-2.8f* radius, -0.98f* radius, GameController.circleZ);

		circlePoss [12] = new Vector3(-1.17f* radius, 0.4f* radius, GameController.circleZ);
		circlePoss [13] = new Vector3(-1.16f* radius, 0.77f* radius, GameController.circleZ);
		circlePoss [14] = new Vector3(-1.17f* radius, 1.46f* radius, GameController.circleZ);
		circlePoss [15] = new Vector3(-0.78f* radius, 2.16f* radius, GameController.circleZ);

		// 线
		WholeDisplacement (0.6f, -0.6f);
		// 25 entries make 24 lines, each starting where the last ended.
		int[] indexes = new int[]{ 12,0, 8,1, 14,15,
				2,3, 4,5, 2,6, 7,14,
				13,12, 11,10, 9,0, 13,1, 7,8, 9
		};
		// Entries lie in 0-15 and include every dot, and the list closes on dot 9.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
