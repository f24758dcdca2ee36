/*
 * Lays out eleven points mirrored across the x axis and joins them with fourteen segments from an
 * index path. Load runs DealRadius, sizes the inherited arrays, writes circlePoss, calls
 * WholeDisplacement(0, 0), converts the path with IntsToLineModels and calls CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTwentyFirstController : BaseLevelController
{
    // 第二十一关
    private float radius = 1.8f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[11];
        lineModels = new LineModel[14];
        circlePoss = new Vector3[11];
        // The mirror pairs are 0↔8, 1↔9, 2↔7, 3↔6 and 4↔5, with point 10 on the axis at (−radius,
        // 0); for radius 1.8, point 3 is (1.249, 0.230).
        circlePoss[0] = new Vector3(0 * radius, 0.67f * radius, GameController.circleZ);
        circlePoss[1] = new Vector3(0f * radius, 1f * radius, GameController.circleZ);
        circlePoss[2] = new Vector3(0.456f * radius, 0.3f * radius, GameController.circleZ);
        circlePoss[3] = new Vector3(0.694f * radius, 0.128f * radius, GameController.circleZ);
        circlePoss[4] = new Vector3(1f * radius, 0.67f * radius, GameController.circleZ);
        circlePoss[5] = new Vector3(1f * radius, -0.67f * radius, GameController.circleZ);
        circlePoss[6] = new Vector3(0.694f * radius, -0.128f * radius, GameController.circleZ);
        circlePoss[7] = new Vector3(0.456f * radius, -0.3f * radius, GameController.circleZ);
        circlePoss[8] = new Vector3(0 * radius, -0.67f * radius, GameController.circleZ);
        circlePoss[9] = new Vector3(0 * radius, -1f * radius, GameController.circleZ);
        circlePoss[10] = new Vector3(-1 * radius, 0f * radius, GameController.circleZ);
        WholeDisplacement(0, 0);

        // The 15 indices form the 14 consecutive pairs that lineModels holds; the path starts at
        // point 0 and ends at point 8.
        int[] lineInts = new int[]
        {
            0,1,10,9,8,0,2,3,6,7,2,4,5,7,8
        };
        IntsToLineModels(lineInts);

        CompLine(levelController, levelIndex);
    }
}
