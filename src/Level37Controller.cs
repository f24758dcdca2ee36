/*
 * Places fifteen dots, mirrored across x = 0 with dots 2, 3 and 8 on the axis, and scales them by
 * a radius that DealRadius returns from 0.5. It then passes (0, -1) to WholeDisplacement and hands
 * an index list to IntsToLineModels before CompLine.
 */
using UnityEngine;

public class Level37Controller : BaseLevelController {

	float radius = 0.5f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

        circles = new GameObject[3*5];
        circlePoss = new Vector3[circles.Length];

		// c60 is tan 60°, about 1.732, so with radius 0.5 dots 6, 7, 9 and 10 sit about 0.87 below
		// the axis and dot 8 half that, about 0.43.
		float c60 = Mathf.Tan(60f / 180f * Mathf.PI);
		// This array replaces the one just allocated. Both hold 15 dots, matching circles.
		circlePoss = new Vector3[]{ 
			new Vector3 (radius * 1f, radius * 0f, GameController.circleZ),
			new Vector3 (radius * 1f, radius * 4f, GameController.circleZ),
			new Vector3 (radius * 0f, radius * 5f, GameController.circleZ),
			new Vector3 (radius * 0f, radius * 7f, GameController.circleZ),

			new Vector3 (radius * 2f, radius * 5f, GameController.circleZ),
			new Vector3 (radius * 2f, radius * 0f, GameController.circleZ),
			new Vector3 (radius * 3f, radius * -c60, GameController.circleZ),
			new Vector3 (radius * 2f, radius * -c60, GameController.circleZ),
			new Vector3 (radius * 0f, radius * -c60/2, GameController.circleZ),

			new Vector3 (radius * -2f, radius * -c60, GameController.circleZ),
			new Vector3 (radius * -3f, radius * -c60, GameController.circleZ),
			new Vector3 (radius * -2f, radius * 0f, GameController.circleZ),
			new Vector3 (radius * -2f, radius * 5f, GameController.circleZ),

			new Vector3 (-radius*1f, radius * 0f, GameController.circleZ),
			new Vector3 (-radius*1f, radius * 4f, GameController.circleZ)
		};
		// 线绘制

		WholeDisplacement (0f, -1f);
        
		// 21 entries make 20 lines, each starting where the last ended.
		int[] indexes = new int[]{ 0,1, 2,14, 13,11, 12,3, 4,5, 6,7, 9,10,
			11,9, 8,7, 5,0, 13}; 
		// Entries lie in 0-14, the index range of the fifteen dots, and dot 13 appears twice: once
		// after 0, 1, 2, 14 and again as the final entry.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
