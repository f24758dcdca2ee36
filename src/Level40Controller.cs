/*
 * Sets up sixteen dots from a radius that DealRadius returns from 0.5 and from a side length bw
 * derived from that radius. It then passes (0.4, -0.2) to WholeDisplacement and gives an index
 * list to IntsToLineModels before CompLine.
 */
using UnityEngine;

public class Level40Controller : BaseLevelController {

	float radius = 0.5f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

		// bw = 1.34·radius is the side of the square formed by dots 2, 3, 4 and 5 above the column
		// on x = 0; with radius 0.5 it is 0.67.
		float bw = radius * 1.34f;
		circles = new GameObject[16];
		circlePoss = new Vector3[circles.Length];
		circlePoss [0] = new Vector3 (radius * 0f, radius * 0f, GameController.circleZ);
		circlePoss [1] = new Vector3 (radius * 0f, radius * 1f, GameController.circleZ);
		circlePoss [2] = new Vector3 (radius * 0f, radius * 3f, GameController.circleZ);
		circlePoss [3] = new Vector3 (radius * 0f, radius * 3f + bw, GameController.circleZ);
		circlePoss [4] = new Vector3 (bw, radius * 3f + bw, GameController.circleZ);
		circlePoss [5] = new Vector3 (bw, radius * 3f, GameController.circleZ);
		// Dots 6 and 7 are bw apart and sit bw·tan 60°, about 1.73·bw, above dot 8, which lies
		// midway between them in x.
		circlePoss [6] = new Vector3 (bw * -1.5f, radius * 3f + bw + bw * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);
		circlePoss [7] = new Vector3 (bw * -0.5f, radius * 3f + bw + bw * Mathf.Tan (60f / 180f * Mathf.PI), GameController.circleZ);
		circlePoss [8] = new Vector3 (bw * -1f, radius * 3f + bw, GameController.circleZ);
		// 3·tan 30° equals √3, so dot 9 lands at x ≈ -4.73·radius, about -2.37 with radius 0.5.
		circlePoss [9] = new Vector3 (radius * -3f - radius * 3f * Mathf.Tan (30f / 180 * Mathf.PI), radius * 0f, GameController.circleZ);
		circlePoss [10] = new Vector3 (radius * -3f, radius * 0f, GameController.circleZ);
		circlePoss [11] = new Vector3 (radius * -3f, radius * -3f, GameController.circleZ);
		circlePoss [12] = new Vector3 (radius * -1.5f, radius * -1.5f, GameController.circleZ);
		circlePoss [13] = new Vector3 (radius * 0f, radius * -3f, GameController.circleZ);
		circlePoss [14] = new Vector3 (radius * 0f, radius * -1f, GameController.circleZ);
		circlePoss [15] = new Vector3 (radius * 1f, radius * 0f, GameController.circleZ);

		// Every dot is lifted 0.2, then shifted by (0.4, -0.2).
		WholeDisplacement (0.4f, -0.2f);

		// 23 entries make 22 lines, each starting where the last ended.
		int[] indexes = new int[] {
			1,15, 14,0,
			1,2, 5,4, 3,7, 6,8,
			3,2, 10,9, 11,10, 0,12, 11,13, 12
		};
		// Entries lie in 0-15 and include every dot.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
