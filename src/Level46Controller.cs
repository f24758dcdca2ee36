/*
 * Places eleven dots on three rows from a radius that DealRadius returns from 0.6.
 * WholeDisplacement is then called with zero offsets, and an index list goes to IntsToLineModels
 * before CompLine builds the level.
 */
using UnityEngine;

public class Level46Controller : BaseLevelController {

	float radius = 0.6f;
	/**
	 * 方圆组合
	 */
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        
        circles = new GameObject[11];
        circlePoss = new Vector3[circles.Length];
        
		// Most dots pair with a mirror across x = 0: 0 with 7, 2 with 8, 3 with 9, 4 with 10, and
		// 5 with 6. Dot 1, at (-0.5, 1)·radius, has no partner.
		circlePoss [0] = new Vector3 (radius * 0.5f, radius * 0f, GameController.circleZ);
		circlePoss [1] = new Vector3 (radius * -0.5f, radius * 1f, GameController.circleZ);
		circlePoss [2] = new Vector3 (radius * 1.5f, radius * 1f, GameController.circleZ);
		circlePoss [3] = new Vector3 (radius * 3.5f, radius * -1f, GameController.circleZ);
		circlePoss [4] = new Vector3 (radius * 1.5f, radius * -1f, GameController.circleZ);
		circlePoss [5] = new Vector3 (radius * 0.5f, radius * -1f, GameController.circleZ);
		circlePoss [6] = new Vector3 (radius * -0.5f, radius * -1f, GameController.circleZ);
		circlePoss [7] = new Vector3 (radius * -0.5f, radius * 0f, GameController.circleZ);
		circlePoss [8] = new Vector3 (radius * -1.5f, radius * 1f, GameController.circleZ);
		circlePoss [9] = new Vector3 (radius * -3.5f, radius * -1f, GameController.circleZ);
		circlePoss [10] = new Vector3 (radius * -1.5f, radius * -1f, GameController.circleZ);
		WholeDisplacement (0f, 0f);

		// 16 entries make 15 lines, each starting where the last ended.
		int[] indexes = new int[] { 1,0, 2,3, 4,2, 1,8, 9,10, 8,7, 0,5, 6,7};
		// Entries lie in 0-10 and include every dot, and the list ends on dot 7.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
