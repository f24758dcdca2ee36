/*
 * Builds a fixed level of 12 nodes mirrored across the y axis. Nodes 1/8, 2/9, 3/11, 4/10 and 5/7
 * are mirror pairs, with nodes 0 and 6 on the axis. It is drawn as one path of 15 lines through
 * IntsToLineModels.
 */
using UnityEngine;

public class LevelTenthController : BaseLevelController
{
    private float radius = 0.6f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[12];
        circlePoss = new Vector3[circles.Length];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, radius * 1, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * 1, radius * 5, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * 2, radius * 6, GameController.circleZ);
        circlePoss[4] = new Vector3(radius * 2, radius * 5, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * 3, radius * 1, GameController.circleZ);
        circlePoss[6] = new Vector3(0, radius * -2, GameController.circleZ);
        circlePoss[7] = new Vector3(radius * -3, radius * 1, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius, radius * 1, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius * 1, radius * 5, GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * 2, radius * 5, GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * 2, radius * 6, GameController.circleZ);
        // The net shift is 0.4 down after the built-in 0.2 lift.
        WholeDisplacement(0, -0.6f);
        // Consecutive entries become lines: 16 indices give 15 lines, starting at node 0 and
        // ending at node 6.
        int[] circleIndexs = new int[] { 0, 8, 9, 10, 11, 3, 4, 2, 1, 0, 6, 7, 8, 1, 5, 6 };
        IntsToLineModels(circleIndexs);
        CompLine(levelController, levelIndex);
    }
}
