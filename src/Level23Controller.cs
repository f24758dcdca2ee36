/*
 * Lays out a fixed figure of twelve circles joined by nineteen segments. Load first passes radius
 * through DealRadius, because every position is a multiple of it. It then fills circlePoss at
 * GameController.circleZ and calls WholeDisplacement. Only after that does it build lineModels
 * from circlePoss, so each segment reads the positions as they stand after that call. CompLine
 * receives the level controller and index last, once circles, circlePoss and lineModels are all
 * filled.
 */
using UnityEngine;

public class Level23Controller : BaseLevelController
{
    /// <summary>
    /// Load overwrites this with DealRadius(radius), so a second Load call starts from the value
    /// already returned by that call.
    /// </summary>
    float radius = 1;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[12];
        lineModels = new LineModel[19];
        circlePoss = new Vector3[12];

        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[1] = new Vector3(0, radius * 1, GameController.circleZ);
        circlePoss[2] = new Vector3(0, radius * 2, GameController.circleZ);
        // With radius 1, points 3 and 11 sit at (±0.866, 1.5). That is exactly 1 from both point 1
        // (0, 1) and point 2 (0, 2), so the four points form a rhombus of side radius.
        circlePoss[3] = new Vector3(radius * Mathf.Cos(30 * Mathf.PI / 180), radius * 1.5f, GameController.circleZ);
        circlePoss[4] = new Vector3(radius, radius, GameController.circleZ);
        circlePoss[5] = new Vector3(radius, -radius, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * 2, -radius * 2, GameController.circleZ);
        circlePoss[7] = new Vector3(-radius * 2, -radius * 2, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius, 0, GameController.circleZ);
        circlePoss[10] = new Vector3(-radius, radius, GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * Mathf.Cos(30 * Mathf.PI / 180), radius * 1.5f, GameController.circleZ);

        WholeDisplacement(0, 0);

        // The segments form one chain: each starts where the previous one ended, from point 0
        // round to point 4. Adding a segment means growing the nineteen-slot array, or the new
        // index falls out of range.
        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[9]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[9], circlePoss[0]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[0], circlePoss[4]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[4], circlePoss[1]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[1], circlePoss[3]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[3], circlePoss[2]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[2], circlePoss[11]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[11], circlePoss[1]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[1], circlePoss[10]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[10], circlePoss[9]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[9], circlePoss[8]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[8], circlePoss[7]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[7], circlePoss[6]);
        lineModels[14] = LineModel.GetLineModel(circlePoss[6], circlePoss[5]);
        lineModels[15] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[16] = LineModel.GetLineModel(circlePoss[0], circlePoss[8]);
        lineModels[17] = LineModel.GetLineModel(circlePoss[8], circlePoss[5]);
        lineModels[18] = LineModel.GetLineModel(circlePoss[5], circlePoss[4]);

        CompLine(levelController, levelIndex);
    }
}
