/*
 * Places fifteen dots from a radius that DealRadius returns from 1.4, using the fraction a = 2/3
 * for the inner offsets. WholeDisplacement is then called with zero offsets, and an index list
 * goes to IntsToLineModels before CompLine builds the level.
 */
using UnityEngine;

public class Level44Controller : BaseLevelController {

	float radius = 1.4f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
		
		circles = new GameObject[15];
		circlePoss = new Vector3[circles.Length];
		// With a = 2/3, dots 1 and 8 sit at x = ±(1 + 1/3)·radius, and dots 9 to 12 form a square
		// of side a·radius between x = -2/3·radius and 0, at heights a and 2a.
		float a = 2f / 3f;
		circlePoss[0] = new Vector3 (radius * 1f, radius * 0f, GameController.circleZ);
		circlePoss[1] = new Vector3 (radius + radius*a/2f, radius * 0f, GameController.circleZ);
		circlePoss[2] = new Vector3 (radius * 0.5f, radius * -0.5f, GameController.circleZ); 
		circlePoss[3] = new Vector3 (radius * 1f, radius * -1f, GameController.circleZ);
		circlePoss[4] = new Vector3 (radius * 0f, radius * -1f, GameController.circleZ);
		circlePoss[5] = new Vector3 (radius * -0.5f, radius * -0.5f, GameController.circleZ);
		circlePoss[6] = new Vector3 (radius * -1f, radius * -1f, GameController.circleZ);
		circlePoss[7] = new Vector3 (radius * -1f, radius * 0f, GameController.circleZ);
		circlePoss[8] = new Vector3 (radius * -1f - radius*a/2f, radius * 0f, GameController.circleZ);
		circlePoss[9] = new Vector3 (radius * -1f+radius*a/2f, radius * a, GameController.circleZ);
		circlePoss[10] = new Vector3 (radius * -1f+radius*a/2f, radius * a*2f, GameController.circleZ);
		circlePoss[11] = new Vector3 (radius * -1f+radius*a*1.5f, radius * a*2f, GameController.circleZ);
		circlePoss[12] = new Vector3 (radius * -1f+radius*a*1.5f, radius * a, GameController.circleZ);
		// Dot 13, at (a/2, 1)·radius, is the only dot to the right of x = 0 that sits above y = 0.
		circlePoss[13] = new Vector3 (radius*a*0.5f, radius, GameController.circleZ);
		circlePoss[14] = new Vector3 (radius * -1f+radius*a/2f, radius * 0f, GameController.circleZ);
		// 线
		WholeDisplacement (0f, 0f);
		// 25 entries make 24 lines, each starting where the last ended.
		int[] indexes = new int[]{6,7, 8,9, 10,11, 12,9, 14,12, 13,1, 0,14, 7,5, 2,0, 3,2, 
			4,5, 6,4, 3
		}; 
		// Entries lie in 0-14 and include every dot; with radius left at 1.4, dot 1 is at x ≈
		// 1.87.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
