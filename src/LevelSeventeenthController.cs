/*
 * Lays out seven points, a centre and six around it at distance radius, and joins them with
 * fourteen segments forming a closed chain from point 6 back to point 6. Load scales radius with
 * DealRadius, sizes the inherited arrays, writes circlePoss, calls WholeDisplacement(0, 0), builds
 * segments from circlePoss and calls CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSeventeenthController : BaseLevelController
{
    // 第十七关
    private float radius = 2f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[7];
        lineModels = new LineModel[14];
        circlePoss = new Vector3[7];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // The outer points sit at 75°, 0°, −75°, −105°, 180° and 105°, so neighbours are 75° apart
        // except for 30° between 3 and 4 and between 6 and 1; for radius 2, point 1 is (0.518,
        // 1.932).
        circlePoss[1] = new Vector3(radius * Mathf.Sin(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[2] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Sin(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[4] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[5] = new Vector3(-radius, 0, GameController.circleZ);
        circlePoss[6] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);

        WholeDisplacement(0, 0);

        // The first six segments trace the outer hexagon; the rest cross it along 6→2→4 and 1→5→3
        // and along radii to 0, leaving every point met an even number of times.
        lineModels[0] = LineModel.GetLineModel(circlePoss[6], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[6], circlePoss[2]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[1], circlePoss[5]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[5], circlePoss[3]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[3], circlePoss[0]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[0], circlePoss[6]);

        CompLine(levelController, levelIndex);
    }
}
