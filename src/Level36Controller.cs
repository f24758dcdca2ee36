/*
 * Lays out twelve dots at the corners of a plus shape, on a grid of odd multiples of a radius that
 * DealRadius returns from 0.7. An index list then goes to IntsToLineModels before CompLine builds
 * the level.
 */
using UnityEngine;

public class Level36Controller : BaseLevelController {

	float radius = 0.7f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        
        circles = new GameObject[12];
        circlePoss = new Vector3[circles.Length];
		// Dots 0, 4, 7 and 10 are the inner corners at (±1, ±1)·radius, and the rest are arm tips
		// two radii further out, so with radius 0.7 dot 2 sits at (2.1, 0.7).
		circlePoss [0] = new Vector3 (radius * 1f, radius * 1f, GameController.circleZ);
		circlePoss [1] = new Vector3 (radius * 1f, radius * 3f, GameController.circleZ);
		circlePoss [2] = new Vector3 (radius * 3f, radius * 1f, GameController.circleZ);
		circlePoss [3] = new Vector3 (radius * 3f, radius * -1f, GameController.circleZ);
		circlePoss [4] = new Vector3 (radius * 1f, radius * -1f, GameController.circleZ);
		circlePoss [5] = new Vector3 (radius * 1f, radius * -3f, GameController.circleZ);
		circlePoss [6] = new Vector3 (radius * -1f, radius * -3f, GameController.circleZ);
		circlePoss [7] = new Vector3 (radius * -1f, radius * -1f, GameController.circleZ);
		circlePoss [8] = new Vector3 (radius * -3f, radius * -1f, GameController.circleZ);
		circlePoss [9] = new Vector3 (radius * -3f, radius * 1f, GameController.circleZ);
		circlePoss [10] = new Vector3 (radius * -1f, radius * 1f, GameController.circleZ);
		circlePoss [11] = new Vector3 (radius * -1f, radius * 3f, GameController.circleZ);

        WholeDisplacement(0f, 0f);

		// 25 entries make 24 lines, each starting where the last ended.
		int[] indexes = new int[]{ 0, 1, 2, 0, 3, 2, 4, 3, 5, 4, 6, 5, 7, 6, 8, 7, 9, 8, 10, 9, 11, 10, 1, 11, 0};
		// The list begins and ends on dot 0 and names every dot from 0 to 11.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
