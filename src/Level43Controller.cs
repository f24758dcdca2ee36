/*
 * Places fifteen dots from a radius that DealRadius returns from 1.4, with one row built from sin
 * 45° and two raised points from tan 60°. WholeDisplacement is then called with zero offsets, and
 * an index list goes to IntsToLineModels before CompLine.
 */
using UnityEngine;

public class Level43Controller : BaseLevelController {

	float  radius = 1.4f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

		circles = new GameObject[15];
		circlePoss = new Vector3[circles.Length];

		circlePoss [0] = new Vector3 (0f * radius, 0f, GameController.circleZ);
		circlePoss [1] = new Vector3 (0f * radius, radius * 1f, GameController.circleZ);
		circlePoss [2] = new Vector3 (radius * 0f, radius * 2f, GameController.circleZ);
		circlePoss [3] = new Vector3 (radius * -1f, radius * 2f, GameController.circleZ);
		circlePoss [4] = new Vector3 (radius * -0.5f, radius * 1.5f, GameController.circleZ);
		circlePoss [5] = new Vector3 (radius * -1f, radius * 1f, GameController.circleZ);
		circlePoss [6] = new Vector3 (radius * -0.5f, radius * 0.5f, GameController.circleZ);
		circlePoss [7] = new Vector3 (radius * -0.5f, radius * -0.5f, GameController.circleZ);
		circlePoss [8] = new Vector3 (radius * 0f, radius * -1f, GameController.circleZ);
		// sin 45° is about 0.707, so dots 9, 10 and 11 share y ≈ -1.414·radius, and dot 9 sits at
		// x = (1 - 1.414)·radius. With radius 1.4 that puts dot 9 at about (-0.58, -1.98).
		circlePoss [9] = new Vector3 (radius * 1 - radius * 2f * Mathf.Sin(45f / 180 * Mathf.PI), radius * -2f * Mathf.Sin(45f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss [10] = new Vector3 (radius * 1f, radius * -2f * Mathf.Sin(45f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss [11] = new Vector3 (radius + radius * 0.4f, radius * -2f * Mathf.Sin(45f / 180 * Mathf.PI), GameController.circleZ);
		// Dots 12 and 13 sit 0.2·tan 60°, about 0.346·radius, above that row, at x = 1.6·radius
		// and 1.2·radius.
		circlePoss [12] = new Vector3 (radius + radius * 0.2f + radius * 0.4f , radius * -2f * Mathf.Sin(45f / 180 * Mathf.PI) + radius * 0.2f * Mathf.Tan(60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss [13] = new Vector3 (radius  + radius * 0.2f, radius * -2f * Mathf.Sin(45f / 180 * Mathf.PI) + radius * 0.2f * Mathf.Tan(60f / 180 * Mathf.PI), GameController.circleZ);
		// Dot 14, at (radius, 0), lies straight above dot 10, which shares its x.
		circlePoss [14] = new Vector3 (radius * 1f, radius * 0f, GameController.circleZ);

		// 线
		WholeDisplacement (0f, 0f);
		// 23 entries make 22 lines, each starting where the last ended.
		int[] indexes = new int[] {5,4, 2,1, 4,3,
			5,6, 1,0, 7,8, 9,10, 11,12, 13,10, 14,8, 0,14,
			1
		};
		// Entries lie in 0-14 and include every dot, and the list ends back on dot 1.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
