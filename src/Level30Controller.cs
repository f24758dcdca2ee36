/*
 * Places ten circles at hand-set multiples of radius and builds lines from an index list. Load
 * passes radius through DealRadius, fills circlePoss and calls WholeDisplacement(0, −0.6f). It
 * then hands the list to IntsToLineModels and ends in CompLine.
 */
using UnityEngine;

public class Level30Controller : BaseLevelController
{
    float radius = 1.2f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[10];
        lineModels = new LineModel[12];
        circlePoss = new Vector3[10];
        // Points 0, 3, 4 and 8 lie on x = 0. Points 1 and 2 sit at x = ±radius, which is ±1.2 for
        // radius 1.2.
        circlePoss[0] = new Vector3(0 * radius, 2.73f * radius, GameController.circleZ);
        circlePoss[1] = new Vector3(-1f * radius, 2f * radius, GameController.circleZ);
        circlePoss[2] = new Vector3(1f * radius, 2f * radius, GameController.circleZ);
        circlePoss[3] = new Vector3(0 * radius, 1.51f * radius, GameController.circleZ);
        circlePoss[4] = new Vector3(0 * radius, 0.76f * radius, GameController.circleZ);
        circlePoss[5] = new Vector3(-2f * radius, 0.38f * radius, GameController.circleZ);
        circlePoss[6] = new Vector3(2f * radius, 0.36f * radius, GameController.circleZ);
        circlePoss[7] = new Vector3(-0.62f * radius, -0.5f * radius, GameController.circleZ);
        circlePoss[8] = new Vector3(0 * radius, 0.12f * radius, GameController.circleZ);
        circlePoss[9] = new Vector3(0.62f * radius, -0.5f * radius, GameController.circleZ);
        
        WholeDisplacement(0, -0.6f);

        // The list begins and ends with 0 and uses each of the ten slot numbers. Its declared
        // length of 13 must match the listed count.
        int[] ints = new int[13]
        {
            0,1,8,7,4,9,8,2,0,5,3,6,0
        };
        IntsToLineModels(ints);
        CompLine(levelController, levelIndex);
    }
}
