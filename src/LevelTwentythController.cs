/*
 * Lays out a diamond of four points inside a square frame and joins them with thirteen segments
 * forming one chain from point 4 to point 7. Load runs DealRadius, sizes the inherited arrays,
 * writes circlePoss, calls WholeDisplacement(0, 0), builds segments from circlePoss and calls
 * CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTwentythController : BaseLevelController
{
    // 第二十关
    private float radius = 1.4f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[10];
        lineModels = new LineModel[13];
        circlePoss = new Vector3[10];
        // Points 0 to 3 are the diamond's tips, each radius from the centre along an axis.
        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[2] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[3] = new Vector3(-radius, 0, GameController.circleZ);
        // Points 5, 6, 8 and 9 are the frame's corners at ±1.34·radius, and points 4 and 7 are the
        // midpoints of its top and bottom edges; for radius 1.4 that offset is 1.876.
        circlePoss[4] = new Vector3(0, radius * 1.34f, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * 1.34f, radius * 1.34f, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * 1.34f, -radius * 1.34f, GameController.circleZ);
        circlePoss[7] = new Vector3(0, -radius * 1.34f, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius * 1.34f, -radius * 1.34f, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius * 1.34f, radius * 1.34f, GameController.circleZ);

        WholeDisplacement(0, 0);
        // Segment 4→0 joins the frame's top to the diamond's tip, 0→2 cuts down the middle and 2→7
        // drops to the frame's bottom; points 4 and 7 are the only ones met by three segments,
        // which is why the chain ends at them.
        lineModels[0] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[3], circlePoss[0]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[2], circlePoss[7]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[7], circlePoss[8]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[8], circlePoss[9]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[9], circlePoss[4]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);

        CompLine(levelController, levelIndex);

    }
}
