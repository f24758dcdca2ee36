/*
 * Lays out thirteen points, most of them on a grid of step 0.987·radius, and joins them with
 * twenty-one segments from an index path. Load runs DealRadius, sizes the inherited arrays, writes
 * circlePoss, calls WholeDisplacement(0, 0), converts the path with IntsToLineModels and calls
 * CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTwentySecondController : BaseLevelController
{
    // 第二十二关
    private float radius = 1.4f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[13];
        lineModels = new LineModel[21];
        circlePoss = new Vector3[13];
        circlePoss[0] = new Vector3(0 * radius, 0f * radius, GameController.circleZ);
        // 0.9870 and 0.987 are the same step; points 0, 1, 7, 8, 9, 10, 11 and 12 use whole
        // multiples of it, so for radius 1.4, point 11 is (1.382, 2.764).
        circlePoss[1] = new Vector3(0.9870f * radius, 0f * radius, GameController.circleZ);
        circlePoss[2] = new Vector3(1.3330f * radius, 0.3395f * radius, GameController.circleZ);
        // Points 2, 3, 4, 5 and 6 step off that grid, and points 3, 4 and 5 share y =
        // −1.0591·radius.
        circlePoss[3] = new Vector3(1.3330f * radius, -1.0591f * radius, GameController.circleZ);
        circlePoss[4] = new Vector3(0 * radius, -1.0591f * radius, GameController.circleZ);
        circlePoss[5] = new Vector3(-0.9870f * radius, -1.0591f * radius, GameController.circleZ);
        circlePoss[6] = new Vector3(-1.4910f * radius, -0.532f * radius, GameController.circleZ);
        circlePoss[7] = new Vector3(-0.9870f * radius, 0f * radius, GameController.circleZ);
        circlePoss[8] = new Vector3(-0.9870f * radius, 0.987f * radius, GameController.circleZ);
        circlePoss[9] = new Vector3(0 * radius, 0.987f * radius, GameController.circleZ);
        circlePoss[10] = new Vector3(0f * radius, 1.974f * radius, GameController.circleZ);
        circlePoss[11] = new Vector3(0.987f * radius, 1.9740f * radius, GameController.circleZ);
        circlePoss[12] = new Vector3(0.987f * radius, 0.987f * radius, GameController.circleZ);
        WholeDisplacement(0, 0);
        // The 22 indices form the 21 consecutive pairs that lineModels holds; the path starts at
        // point 10 and ends at point 1.
        int[] lineInts = new int[]
        {
            10,9,8,10,11,12,9,7,6,5,7,4,1,2,3,4,5,0,12,7,0,1
        };
        IntsToLineModels(lineInts);
        CompLine(levelController, levelIndex);

    }
}
