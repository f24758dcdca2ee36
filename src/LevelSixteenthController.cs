/*
 * Lays out thirteen points from fixed per-point multiples of radius and joins them with fourteen
 * segments named by an index path. Load runs DealRadius, sizes the inherited arrays, writes
 * circlePoss, calls WholeDisplacement(0, 0), turns the path into lineModels with IntsToLineModels
 * and then calls CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSixteenthController : BaseLevelController
{
    // 第十六关
    private float radius = 1.2f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[13];
        lineModels = new LineModel[14];
        circlePoss = new Vector3[13];
        // Each coordinate is a hand-set factor times radius, so the shape scales as a whole; for
        // radius 1.2, point 12 is at (0, 2.472).
        circlePoss[0] = new Vector3(0 * radius, 0 * radius, GameController.circleZ);
        circlePoss[1] = new Vector3(0.53f * radius, 0.5f * radius, GameController.circleZ);
        circlePoss[2] = new Vector3(1.05f * radius, 1.42f * radius, GameController.circleZ);
        circlePoss[3] = new Vector3(1.51f * radius, -0.86f * radius, GameController.circleZ);
        circlePoss[4] = new Vector3(1.05f * radius, -0.35f * radius, GameController.circleZ);
        circlePoss[5] = new Vector3(0.52f * radius, -1.39f * radius, GameController.circleZ);
        circlePoss[6] = new Vector3(0 * radius, -1.8f * radius, GameController.circleZ);
        circlePoss[7] = new Vector3(-0.56f * radius, -1.39f * radius, GameController.circleZ);
        circlePoss[8] = new Vector3(-1.09f * radius, -0.34f * radius, GameController.circleZ);
        circlePoss[9] = new Vector3(-1.6f * radius, -0.89f * radius, GameController.circleZ);
        circlePoss[10] = new Vector3(-1.09f * radius, 1.41f * radius, GameController.circleZ);
        circlePoss[11] = new Vector3(-0.54f * radius, 0.47f * radius, GameController.circleZ);
        circlePoss[12] = new Vector3(0 * radius, 2.06f * radius, GameController.circleZ);
        WholeDisplacement(0, 0);

        // The 15 indices form 14 consecutive pairs, matching the lineModels slots: the path runs
        // from 11 down to 0, then 0→11→12→1, so points 11 and 1 are each met by three segments.
        int[] lineInts = new int[] { 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 1, 0, 11, 12, 1 };
        IntsToLineModels(lineInts);

        CompLine(levelController, levelIndex);
    }
}
