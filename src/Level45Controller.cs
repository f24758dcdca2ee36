/*
 * Places sixteen dots from a radius that DealRadius returns from 1, plus the offsets pw and a. It
 * then passes (0.4, 0) to WholeDisplacement and gives an index list to IntsToLineModels before
 * CompLine.
 */
using UnityEngine;

public class Level45Controller : BaseLevelController {

	float radius = 1f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

		// pw scales with radius but a = 0.4 is added as it stands, so dots 2 and 9 stay 0.4 away
		// in each axis from their corner dots 5 and 7, whatever DealRadius returns.
		float pw = 0.8f * radius;
		float a = 0.4f;

        circles = new GameObject[16];
        circlePoss = new Vector3[circles.Length];

		circlePoss[0] = new Vector3 (radius * 1f, radius * 1f, GameController.circleZ);
		circlePoss[1] = new Vector3 (radius * 2f, radius * 0f, GameController.circleZ);
		circlePoss[2] = new Vector3 (radius * 1f + a, radius*-1f+a, GameController.circleZ);
		circlePoss[3] = new Vector3 (radius * 1f + pw, radius*-1f-pw, GameController.circleZ);
		circlePoss[4] = new Vector3 (radius * 1f - pw, radius*-1f-pw, GameController.circleZ);
		circlePoss[5] = new Vector3 (radius * 1f, radius*-1f, GameController.circleZ);
		// Dot 6 gets the same coordinates as dot 4, (radius - pw, -radius - pw), which is (0.2,
		// -1.8) with radius 1.
		circlePoss[6] = new Vector3 (radius * 1f - pw, radius*-1f-pw, GameController.circleZ);
		circlePoss[7] = new Vector3 (radius * -1f, radius*-1f, GameController.circleZ);
		circlePoss[8] = new Vector3 (radius * -1f - pw, radius*-1f-pw, GameController.circleZ);
		circlePoss[9] = new Vector3 (radius * -1f - a, radius*-1f+a, GameController.circleZ);
		circlePoss[10] = new Vector3 (radius * -1f, 0f, GameController.circleZ);
		circlePoss[11] = new Vector3 (radius * -2f, 0f, GameController.circleZ);
		// Dot 12 is at -3·radius, the left edge; the 0.4 shift below moves every dot right.
		circlePoss[12] = new Vector3 (radius * -3f, 0f, GameController.circleZ);
		circlePoss[13] = new Vector3 (radius * -3f, radius, GameController.circleZ);
		circlePoss[14] = new Vector3 (radius * -2f, radius, GameController.circleZ);
		circlePoss[15] = new Vector3 (radius * -1f, radius, GameController.circleZ);
		// 线
		WholeDisplacement (0.4f, 0f);
		// 24 entries make 23 lines, each starting where the last ended.
		int[] indexes = new int[]{14,11, 12,13, 14,10, 11,9, 8,6, 7,9, 2,3, 4,5, 2,1, 
			0,15, 10,7, 5,0
		};
		// Entries lie in 0-15 and include every dot; the list starts on 14 and ends on 0.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
