/*
 * Builds a six-dot level by hand from a radius that DealRadius returns from 1.8. The nine line
 * models are written directly from pairs of circlePoss entries, not through IntsToLineModels,
 * before CompLine runs.
 */
using UnityEngine;

public class LevelThirdController : BaseLevelController {

    float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

        circles = new GameObject[6];
        // Nine slots: six for the outline 0→1→…→5→0 and three for the inner triangle 0-2-4.
        lineModels = new LineModel[9];
        // circle坐标数据
        circlePoss = new Vector3[6];
        // Dots 1, 3 and 5 are the corners of a large triangle and dots 0, 2 and 4 the midpoints of
        // its sides; for example, dot 0 = ((1 + 0)/2, (-1 + 1)/2)·radius.
        circlePoss[0] = new Vector3(radius * 0.5f, 0f, GameController.circleZ);
        circlePoss[1] = new Vector3(radius * 1f, -1f * radius, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * 0f, -1f * radius, GameController.circleZ);
        circlePoss[3] = new Vector3(-1f * radius, -1f * radius, GameController.circleZ);
        circlePoss[4] = new Vector3(-0.5f * radius, 0f, GameController.circleZ);
        circlePoss[5] = new Vector3(0, 1 * radius, GameController.circleZ);
        WholeDisplacement(0f, 0f);

        // 线装载

        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);

        lineModels[6] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);

        // Builds the dots and line objects from circlePoss and the lineModels above.
        CompLine(levelController, levelIndex);
    }

}
