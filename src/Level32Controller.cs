/*
 * Places eight circles in two columns of three plus two central points. It then builds lines from
 * an index list through IntsToLineModels after WholeDisplacement, and ends in CompLine.
 */
using UnityEngine;

public class Level32Controller : BaseLevelController
{
    float radius = 1;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[8];
        circlePoss = new Vector3[8];

        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        // tan(π/3) = √3 ≈ 1.732, so the segment from point 0 (0, r) to point 1 (1.732r, 2r) has
        // length 2r and rises at 30°; for radius 1 that length is 2.
        circlePoss[1] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3), radius * 2, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3), 0, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3), radius * -2, GameController.circleZ);
        circlePoss[4] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), radius * -2, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), 0, GameController.circleZ);
        circlePoss[7] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), radius * 2, GameController.circleZ);

        WholeDisplacement(0, 0);

        int[] ints = new int[14]
        {
            7,0,2,6,0,1,7,6,4,3,2,4,5,3
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
