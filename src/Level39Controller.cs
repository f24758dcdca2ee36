/*
 * Places sixteen dots on columns at multiples of a radius that DealRadius returns from 0.7, with
 * row heights built from tan 60°. It then passes (0, -0.5) to WholeDisplacement and converts an
 * index list with IntsToLineModels before CompLine builds the level.
 */
using UnityEngine;

public class Level39Controller : BaseLevelController {

	float radius = 0.7f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        
        circles = new GameObject[16];
        circlePoss = new Vector3[circles.Length];

		circlePoss[0] = new Vector3 (0f * radius, 0f, GameController.circleZ);
		// tan 60° is about 1.732 and sets the rows: with radius 0.7, dots 1 and 5 sit at y ≈ 1.21,
		// dots 2 and 4 at 1.91, and dot 3 at 3.12.
		circlePoss[1] = new Vector3 (0f * radius, radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss[2] = new Vector3 (0f * radius, (Mathf.Tan (60f / 180 * Mathf.PI)+1f) * radius, GameController.circleZ);
		circlePoss[3] = new Vector3 (0f * radius, (2 * Mathf.Tan (60f / 180 * Mathf.PI)+1f) * radius, GameController.circleZ);
		circlePoss[4] = new Vector3 (1f * radius, (Mathf.Tan (60f / 180 * Mathf.PI)+1f) * radius, GameController.circleZ);
		circlePoss[5] = new Vector3 (1f * radius, radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss[6] = new Vector3 (2f * radius, 0f, GameController.circleZ);
		circlePoss[7] = new Vector3 (2f * radius, -radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		// Dots 7, 8 and 9 share y = -tan 60°·radius, the mirror below the axis of the row that
		// holds dots 1, 5 and 11.
		circlePoss[8] = new Vector3 (0f * radius, -radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss[9] = new Vector3 (-2f * radius, -radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss[10] = new Vector3 (-2f * radius, 0 * radius, GameController.circleZ);
		circlePoss[11] = new Vector3 (-radius, radius * Mathf.Tan (60f / 180 * Mathf.PI), GameController.circleZ);
		circlePoss[12] = new Vector3 (-radius, (Mathf.Tan (60f / 180 * Mathf.PI)+1f) * radius, GameController.circleZ);
		circlePoss[13] = new Vector3 (-radius, (2 * Mathf.Tan (60f / 180 * Mathf.PI)+1f) * radius, GameController.circleZ);
		// Dots 14 and 15 sit midway in x between dots 3 and 13, half a radius above and below
		// their row, so the four dots form a diamond.
		circlePoss[14] = new Vector3 (-0.5f * radius, (2* Mathf.Tan (60f / 180 * Mathf.PI)+1.5f) * radius, GameController.circleZ);
		circlePoss[15] = new Vector3 (-0.5f * radius, (2* Mathf.Tan (60f / 180 * Mathf.PI)+0.5f) * radius, GameController.circleZ);

		// 线
		WholeDisplacement (0f, -0.5f);
		// 27 entries make 26 lines, each starting where the last ended.
		int[] indexes = new int[] {15,14, 13,12, 15,
			3,4, 2,1, 4,5, 6,
			0,11, 10,9, 8,7, 6,
			8,10,
			0,5, 1,11, 12,2
		}; 
		// Entries lie in 0-15, and every dot from 0 to 15 appears at least once.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
