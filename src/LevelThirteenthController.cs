/*
 * Builds a fixed level of 11 nodes and 14 lines on a grid measured in radius units: a square
 * 1-2-3-4 to the lower right and a rectangle 6-7-8-9 above, linked through nodes 0, 5 and 10. The
 * lines are listed one by one but form one continuous walk 4-3-2-1-4-5-6-9-0-1-10-9-8-7-6, as
 * IntsToLineModels would build from that sequence.
 */
using UnityEngine;

public class LevelThirteenthController : BaseLevelController
{
    private float radius = 1.2f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[11];
        // Fourteen slots, one per GetLineModel call below.
        lineModels = new LineModel[14];
        circlePoss = new Vector3[11];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * 2, 0, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * 2, -radius, GameController.circleZ);
        circlePoss[4] = new Vector3(radius, -radius, GameController.circleZ);
        circlePoss[5] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[6] = new Vector3(-radius, radius * 1.5f, GameController.circleZ);
        circlePoss[7] = new Vector3(-radius, radius * 3, GameController.circleZ);
        circlePoss[8] = new Vector3(0, radius * 3, GameController.circleZ);
        circlePoss[9] = new Vector3(0, radius * 1.5f, GameController.circleZ);
        circlePoss[10] = new Vector3(radius, radius * 1.5f, GameController.circleZ);
        // The net shift is 0.6 left and 0.4 down after the built-in 0.2 lift.
        WholeDisplacement(-0.6f, -0.6f);
        lineModels[0] = LineModel.GetLineModel(circlePoss[4], circlePoss[3]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[3], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[1]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[1], circlePoss[4]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[6], circlePoss[9]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[9], circlePoss[0]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[1], circlePoss[10]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[10], circlePoss[9]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[9], circlePoss[8]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[8], circlePoss[7]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[7], circlePoss[6]);
        CompLine(levelController, levelIndex);
    }
}
