/*
 * Builds a 21-dot picture whose coordinates are hand-measured multiples of a radius that
 * DealRadius returns from 0.8. WholeDisplacement is then called with zero offsets, the index list
 * goes through IntsToLineModels, and CompLine finishes the level.
 */
using UnityEngine;

public class Level38Controller : BaseLevelController {

	float radius = 0.8f;

	/**
	 * 一个开花🌺
	 */
    public override void Load(LevelController levelController, int levelIndex)
    {
        // radius is overwritten with the result of DealRadius, so every coordinate below scales
        // with whatever that call returns, not with the 0.8 field default.
        radius = DealRadius(radius);
        
        // 3 · 7 = 21; circlePoss takes its length from circles, so both arrays have the same size.
        circles = new GameObject[3 * 7];
        circlePoss = new Vector3[circles.Length];

		// Keep this array at 21 entries, as circles has length 3·7.
		circlePoss[0] = new Vector3( 0f * radius, 1.66f * radius, GameController.circleZ);
		// The decimals come from no formula here. With radius 0.8, dot 1 lands at about (-0.01,
		// 2.56), the top of the picture.
		circlePoss[1] = new Vector3(-0.01f * radius, 3.2f * radius, GameController.circleZ);
		circlePoss[2] = new Vector3(0.91f * radius, 2.38f * radius, GameController.circleZ);
		circlePoss[3] = new Vector3(-0.81f * radius, 2.38f * radius, GameController.circleZ);
		circlePoss[4] = new Vector3(-1.42f * radius, 1.62f * radius, GameController.circleZ);
		circlePoss[5] = new Vector3(1.78f * radius, 1.62f * radius, GameController.circleZ);
		circlePoss[6] = new Vector3(-0.01f * radius, 0.4f * radius, GameController.circleZ);
		circlePoss[7] = new Vector3(-0.51f * radius, 0.83f * radius, GameController.circleZ);
		circlePoss[8] = new Vector3(-1.79f * radius, -0.61f * radius, GameController.circleZ);
		circlePoss[9] = new Vector3(0.81f * radius, -0.55f * radius, GameController.circleZ);
		circlePoss[10] = new Vector3(-0.92f * radius, -0.56f * radius, GameController.circleZ);
		circlePoss[11] = new Vector3(-1.44f * radius, -1.16f * radius, GameController.circleZ);
		// Dots 12 and 13 form the far left, near x = -2.3·radius, and dots 18 and 19 the bottom,
		// at y = -2.5·radius.
		circlePoss[12] = new Vector3(-2.34f * radius, -1.17f * radius, GameController.circleZ);
		circlePoss[13] = new Vector3(-2.32f * radius, -2.10f * radius, GameController.circleZ);
		circlePoss[14] = new Vector3(-1.71f * radius, -1.53f * radius, GameController.circleZ);
		circlePoss[15] = new Vector3(-0.95f * radius, -1.53f * radius, GameController.circleZ);
		circlePoss[16] = new Vector3(-0.22f * radius, -0.56f * radius, GameController.circleZ);
		circlePoss[17] = new Vector3(0.89f * radius, -1.46f * radius, GameController.circleZ);
		circlePoss[18] = new Vector3(0.89f * radius, -2.5f * radius, GameController.circleZ);
		circlePoss[19] = new Vector3(2f * radius, -2.5f * radius, GameController.circleZ);
		circlePoss[20] = new Vector3(1.96f * radius, -0.61f * radius, GameController.circleZ);
		// 线
		WholeDisplacement (0f, 0f);

		// 26 entries make 25 lines, each starting where the last ended.
		int[] indexes = new int[] { 10,8, 7,4, 0,2, 1,3, 0,5, 6,20,
			9,16, 10,11, 12,13, 14,15, 16,17, 18,19, 17,9}; 
		// Entries cover every dot from 0 to 20, and dots 0, 9, 10, 16 and 17 each appear twice.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
