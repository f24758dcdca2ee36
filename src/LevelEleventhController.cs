/*
 * Builds a fixed level of 8 nodes and 10 lines, scaled by the screen ratio. Nodes 3, 4, 7 and 6
 * form a square with sides of length radius whose upper-right corner is the origin, and nodes 0,
 * 1, 2 and 5 lie above it and to its right. The ten lines form one continuous walk
 * 0-1-2-3-4-5-0-3-6-7-4.
 */
using UnityEngine;

public class LevelEleventhController : BaseLevelController
{
    private float radius = 1.7f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        // The scaled value replaces the field, so a second Load on the same instance scales it
        // again.
        radius = DealRadius(radius);
        circles = new GameObject[8];
        lineModels = new LineModel[10];
        circlePoss = new Vector3[8];
        circlePoss[0] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180), radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[1] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180) + -radius * Mathf.Cos(60 * Mathf.PI / 180), radius * Mathf.Sin(45 * Mathf.PI / 180) + radius * Mathf.Sin(60 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[2] = new Vector3(-radius * Mathf.Cos(60 * Mathf.PI / 180), radius * Mathf.Sin(60 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[3] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[4] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180), -radius + radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[6] = new Vector3(-radius, 0, GameController.circleZ);
        circlePoss[7] = new Vector3(-radius, -radius, GameController.circleZ);
        // Only the built-in 0.2 lift applies, so node 4 at (0, -radius) ends at (0, -radius +
        // 0.2).
        WholeDisplacement(0, 0);
        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[0], circlePoss[3]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[3], circlePoss[6]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[7], circlePoss[4]);
        CompLine(levelController, levelIndex);
    }
}
