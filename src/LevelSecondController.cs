/*
 * Places six circles at whole multiples of radius and joins them with nine hand-assigned segments.
 * Load passes radius through DealRadius, fills circlePoss and calls WholeDisplacement(0, 0). It
 * then builds lineModels from the positions after that call and ends in CompLine.
 */
using UnityEngine;

public class LevelSecondController : BaseLevelController
{
    float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[6];
        lineModels = new LineModel[9];
        circlePoss = new Vector3[6];
        // For radius 1.8, the points run from (0, 1.8) at the top, through (±1.8, 0), to the
        // bottom row at y = −1.8.
        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[2] = new Vector3(radius, -radius, GameController.circleZ);
        circlePoss[3] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[4] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[5] = new Vector3(-radius, 0, GameController.circleZ);

        WholeDisplacement(0, 0);

        // The nine segments chain end to start and return to point 5, where they began.
        lineModels[0] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[1], circlePoss[5]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[5], circlePoss[3]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[3], circlePoss[1]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        CompLine(levelController, levelIndex);
    }
}
