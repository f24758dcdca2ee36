/*
 * Lays out an eleven-point figure for one level and joins it with twenty segments, working through
 * fields inherited from BaseLevelController. Load scales radius with DealRadius, sizes circles,
 * lineModels and circlePoss, writes every position, calls WholeDisplacement(0, 0), builds each
 * segment from two circlePoss entries and passes everything to CompLine. The segments form one
 * unbroken chain, each starting where the previous one ended.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelEighteenthController : BaseLevelController
{
    // 第十八关
    private float radius = 2f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        // radius is replaced by DealRadius's result before any coordinate is computed, so every
        // position scales with the returned value, not the 2 on the field; the field keeps that
        // result for any later Load on this object.
        radius = DealRadius(radius);
        circles = new GameObject[11];
        lineModels = new LineModel[20];
        circlePoss = new Vector3[11];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // Points 1, 3, 5, 6, 8 and 10 sit radius away from point 0 with 60° between neighbours, a
        // regular hexagon; for radius 2, point 1 is (1, 1.732). Points 2, 4, 7 and 9 are the box
        // corners (±radius, ±0.866·radius).
        circlePoss[1] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6), radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[2] = new Vector3(radius, radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[3] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[4] = new Vector3(radius, -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[5] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6), -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[6] = new Vector3(-radius * 0.5f, -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[7] = new Vector3(-radius, -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[8] = new Vector3(-radius, 0, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius, radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * 0.5f, radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);

        WholeDisplacement(0, 0);
        // The chain runs from point 3 to point 8, the only points met by five segments each; every
        // other point is met an even number of times.
        lineModels[0] = LineModel.GetLineModel(circlePoss[3], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[0]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[0], circlePoss[3]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[3], circlePoss[5]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[0], circlePoss[10]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[10], circlePoss[8]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[8], circlePoss[6]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[6], circlePoss[0]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[0], circlePoss[8]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[8], circlePoss[7]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[7], circlePoss[6]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[6], circlePoss[5]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[5], circlePoss[4]);
        lineModels[14] = LineModel.GetLineModel(circlePoss[4], circlePoss[3]);
        lineModels[15] = LineModel.GetLineModel(circlePoss[3], circlePoss[2]);
        lineModels[16] = LineModel.GetLineModel(circlePoss[2], circlePoss[1]);
        lineModels[17] = LineModel.GetLineModel(circlePoss[1], circlePoss[10]);
        lineModels[18] = LineModel.GetLineModel(circlePoss[10], circlePoss[9]);
        lineModels[19] = LineModel.GetLineModel(circlePoss[9], circlePoss[8]);

        CompLine(levelController, levelIndex);

    }
}
