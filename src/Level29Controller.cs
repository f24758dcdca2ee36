/*
 * Places seven circles at whole multiples of radius and joins them with ten hand-assigned
 * segments. Load passes radius through DealRadius, fills circlePoss and calls WholeDisplacement(0,
 * 0). It then builds lineModels afterwards and ends in CompLine.
 */
using UnityEngine;

public class Level29Controller : BaseLevelController
{
    float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[7];
        lineModels = new LineModel[10];
        circlePoss = new Vector3[7];
        // For radius 1.8, the points sit on a 3×3 grid with x and y values of −1.8, 0 and 1.8, and
        // point 2 is at the origin.
        circlePoss[0] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, -radius, GameController.circleZ);
        circlePoss[2] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[3] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[4] = new Vector3(-radius, 0, GameController.circleZ);
        circlePoss[5] = new Vector3(-radius, radius, GameController.circleZ);
        circlePoss[6] = new Vector3(radius, radius, GameController.circleZ);

        WholeDisplacement(0, 0);

        // The segments chain end to start, and point 2 is an endpoint of six of the ten.
        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[6]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[6], circlePoss[0]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[2], circlePoss[5]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[5], circlePoss[4]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[4], circlePoss[3]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[3], circlePoss[2]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        CompLine(levelController, levelIndex);
    }
}
