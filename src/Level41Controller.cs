/*
 * Places fourteen dots from a radius that DealRadius returns from 1, with four raised points built
 * from tan 60°. WholeDisplacement is then called with zero offsets, and an index list goes to
 * IntsToLineModels before CompLine builds the level.
 */
using UnityEngine;

public class Level41Controller : BaseLevelController {

	float radius = 1f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
		circles = new GameObject[14];
		circlePoss = new Vector3[circles.Length];
		circlePoss [0] = new Vector3 (0f * radius, 0f, GameController.circleZ);
		circlePoss [1] = new Vector3 (0f * radius, radius * 1f, GameController.circleZ);
		// 0.25·tan 60° is about 0.433, so dots 2, 4, 12 and 13 sit that far above the y = radius
		// row; with radius 1, dot 2 is at (0.25, 1.43).
		circlePoss [2] = new Vector3 (radius * 0.25f, radius * 1f + radius * 0.25f * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);
		circlePoss [3] = new Vector3 (radius * 1f, radius * 1f, GameController.circleZ);
		circlePoss [4] = new Vector3 (radius * 1.25f, radius * 1f + radius * 0.25f * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);
		circlePoss [5] = new Vector3 (radius * 1f, 0f, GameController.circleZ);
		// Dot 6 at x = 2·radius and dot 10 at x = -2·radius set the width.
		circlePoss [6] = new Vector3 (radius * 2f, 0f, GameController.circleZ);
		circlePoss [7] = new Vector3 (radius * 1f, radius * -1f, GameController.circleZ);
		circlePoss [8] = new Vector3 (radius * 0f, radius * -1f, GameController.circleZ);
		circlePoss [9] = new Vector3 (radius * -1f, radius * -1f, GameController.circleZ);
		// Unlike dot 6, which lies on the axis, dot 10 sits at y = radius.
		circlePoss [10] = new Vector3 (radius * -2f, radius * 1f, GameController.circleZ);
		circlePoss [11] = new Vector3 (radius * -1f, radius * 1f, GameController.circleZ);
		circlePoss [12] = new Vector3 (radius * -1.25f, radius * 1f + radius * 0.25f * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);
		circlePoss [13] = new Vector3 (radius * -0.25f, radius * 1f + radius * 0.25f * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);

		// 线
		WholeDisplacement (0f, 0f);
		// 27 entries make 26 lines, each starting where the last ended.
		int[] indexes = new int[]{
			7,6, 3,5, 7,8,
			0,1, 5,8, 9,0,
			11,9, 10,11, 12,13,
			11,1, 13,2, 1,3,
			2,4, 3
		};
		// Entries lie in 0-13 and include every dot, and the list ends on dot 3 right after 2, 4.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
