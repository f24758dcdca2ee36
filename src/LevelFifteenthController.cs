/*
 * Lays out an eight-point figure for one level and joins it with fourteen segments that run as one
 * chain from point 4 to point 0. Load scales radius with DealRadius, sizes the inherited arrays,
 * writes every entry of circlePoss, calls WholeDisplacement(0, 0), builds the segments from
 * circlePoss and hands off to CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFifteenthController : BaseLevelController
{
    // 第十五关
    private float radius = 1.5f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[8];
        lineModels = new LineModel[14];
        circlePoss = new Vector3[8];
        // Points 0, 2 and 4 use radius·sin 45° = 0.707·radius, so 0 and 4 sit on the x axis and
        // segment 0–2 has length radius.
        circlePoss[0] = new Vector3(radius * Mathf.Sin(Mathf.PI * 0.25f), 0, GameController.circleZ);
        // The bracket, r sin 60° + 0.5r, is the distance of the apex of the equilateral triangle on
        // 0-2 from the centre; points 1 and 3 lie that far out on the diagonals.
        circlePoss[1] = new Vector3((radius * Mathf.Sin(Mathf.PI * 60 / 180) + radius * 0.5f) * Mathf.Sin(Mathf.PI * 0.25f), -(radius * Mathf.Sin(Mathf.PI * 60 / 180) + radius * 0.5f) * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[2] = new Vector3(0, -radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[3] = new Vector3(-(radius * Mathf.Sin(Mathf.PI * 60 / 180) + radius * 0.5f) * Mathf.Sin(Mathf.PI * 0.25f), -(radius * Mathf.Sin(Mathf.PI * 60 / 180) + radius * 0.5f) * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[4] = new Vector3(-radius * Mathf.Sin(Mathf.PI * 0.25f), 0, GameController.circleZ);

        // Point 5 lies radius away from point 4, at 75° above the x axis, and point 7 mirrors it
        // about the y axis; for radius 1.5, point 5 is (−0.672, 1.449).
        circlePoss[5] = new Vector3(-radius * Mathf.Sin(Mathf.PI * 0.25f) + radius * Mathf.Cos(Mathf.PI * 75 / 180), (radius * Mathf.Sin(Mathf.PI * 75 / 180)), GameController.circleZ);
        // Point 6 rises above the 5–7 line by half of 5–7 times tan 60°, so 5, 6 and 7 form an
        // equilateral triangle of side 0.896·radius.
        circlePoss[6] = new Vector3(0, (radius * Mathf.Sin(Mathf.PI * 0.25f) - radius * Mathf.Cos(Mathf.PI * 75 / 180)) * Mathf.Tan(Mathf.PI / 3) + (radius * Mathf.Sin(Mathf.PI * 75 / 180)), GameController.circleZ);
        circlePoss[7] = new Vector3(radius * Mathf.Sin(Mathf.PI * 0.25f) - radius * Mathf.Cos(Mathf.PI * 75 / 180), (radius * Mathf.Sin(Mathf.PI * 75 / 180)), GameController.circleZ);
        WholeDisplacement(0, 0);

        // Points 4 and 0 are each met by five segments and every other point by an even number, so
        // a single chain through all fourteen can only run between those two, as this order does.
        lineModels[0] = LineModel.GetLineModel(circlePoss[4], circlePoss[3]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[3], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[7], circlePoss[5]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[0], circlePoss[7]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[7], circlePoss[4]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[2], circlePoss[1]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[1], circlePoss[0]);
        CompLine(levelController, levelIndex);

    }
}
