/*
 * Places eight circles at hand-set multiples of radius, then builds lines from an index list. Load
 * passes radius through DealRadius, fills circlePoss and calls WholeDisplacement with a y of −2.4.
 * It then converts the list with IntsToLineModels and ends in CompLine.
 */
using UnityEngine;

public class Level26Controller : BaseLevelController
{
    float radius = 1.5f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[8];
        lineModels = new LineModel[11];
        circlePoss = new Vector3[8];

        // Y factors run from 0.47 to 3.05, so every point is computed above the x axis; for radius
        // 1.5 that is y 0.705 to 4.575.
        circlePoss[0] = new Vector3(-0.36f * radius, radius * 1.71f, GameController.circleZ);
        circlePoss[1] = new Vector3(0.72f * radius, radius * 0.89f, GameController.circleZ);
        circlePoss[2] = new Vector3(-0.05f * radius, radius * 0.47f, GameController.circleZ);

        circlePoss[3] = new Vector3(-1.09f * radius, radius * 1.33f, GameController.circleZ);
        circlePoss[4] = new Vector3(-0.79f * radius, radius * 2.63f, GameController.circleZ);
        circlePoss[5] = new Vector3(-0.06f * radius, radius * 2.88f, GameController.circleZ);
        circlePoss[6] = new Vector3(0.57f * radius, radius * 3.05f, GameController.circleZ);
        circlePoss[7] = new Vector3(1.08f * radius, radius * 2.2f, GameController.circleZ);

        WholeDisplacement(0, -2.4f);

        int[] ints = new int[12]
        {
            0,5,6,7,1,2,3,4,5,3,0,1
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
