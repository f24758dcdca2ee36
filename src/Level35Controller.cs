/*
 * Sets up one level as twelve dots on a closed outline, each placed at a fraction of the radius
 * that DealRadius returns from the 1.4 default. WholeDisplacement, IntsToLineModels and CompLine
 * then run in turn on the filled circlePoss.
 */
using UnityEngine;

public class Level35Controller : BaseLevelController {

	float radius = 1.4f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        
        circles = new GameObject[12];
        circlePoss = new Vector3[circles.Length];
        // With radius left at 1.4, dot 0 sits at (0, 1.4) and dot 1 at (0.47, 1.87). Dots 1 to 5
        // mirror dots 11 to 7 across x = 0.
        circlePoss[0] = new Vector3(0f, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius / 3f, radius * 4f / 3f, GameController.circleZ);
		circlePoss[2] = new Vector3 (radius, radius * 2f / 3f, GameController.circleZ);
        circlePoss[3] = new Vector3(radius, 0f, GameController.circleZ);
		circlePoss[4] = new Vector3 (radius, -radius * 2f / 3f, GameController.circleZ);
		circlePoss[5] = new Vector3 (radius / 3f, -radius * 4f / 3f, GameController.circleZ);
        circlePoss[6] = new Vector3(0f, -radius, GameController.circleZ);
		circlePoss[7] = new Vector3 (-radius / 3f, -radius * 4f / 3f, GameController.circleZ);
		circlePoss[8] = new Vector3 (-radius, -radius * 2f / 3f, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius, 0f, GameController.circleZ);
		circlePoss[10] = new Vector3 (-radius, radius * 2f / 3f, GameController.circleZ);
		circlePoss[11] = new Vector3 (-radius / 3f, radius * 4f / 3f, GameController.circleZ);

        WholeDisplacement(0f, 0f);

        // 18 entries make 17 lines, each starting where the last ended.
        int[] indexes = new int[]{1,0, 9,6, 5,4, 3,2,
			1,11, 0,3, 6,7, 8,9, 10,11};
		// Every entry lies in 0-11, the index range of circlePoss.
		IntsToLineModels (indexes);
        CompLine(levelController, levelIndex);
    }
}
