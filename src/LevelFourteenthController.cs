/*
 * Lays out ten points as two mirrored trapezoids, each fanned from its own centre point and linked
 * by vertical sides, and joins them with fourteen segments forming a closed chain from point 1
 * back to point 1. Load scales radius with DealRadius, sizes the inherited arrays, writes
 * circlePoss, calls WholeDisplacement(0, 0), builds segments from circlePoss, then calls CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFourteenthController : BaseLevelController
{
    // 第十四关
    private float radius = 1.4f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // outerRatio pushes points 2, 3, 7 and 8 half again as far along the 45° diagonals as
        // their inner partners 1, 4, 6 and 9.
        float outerRatio = 1.5f;
        circles = new GameObject[10];
        lineModels = new LineModel[14];
        circlePoss = new Vector3[10];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // With a = 0.707·radius, the lower shape is 1 (a, −a), 2 (1.5a, −1.5a), 3 (−1.5a, −1.5a)
        // and 4 (−a, −a) around point 0; for radius 1.4, a ≈ 0.99.
        circlePoss[1] = new Vector3(radius * Mathf.Sin(Mathf.PI * 0.25f), -radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[2] = new Vector3(radius * outerRatio * Mathf.Sin(Mathf.PI * 0.25f), -radius * outerRatio * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[3] = new Vector3(-radius * outerRatio * Mathf.Sin(Mathf.PI * 0.25f), -radius * outerRatio * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[4] = new Vector3(-radius * Mathf.Sin(Mathf.PI * 0.25f), -radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        // The upper shape repeats the lower one flipped, centred on point 5 at (0, a): 6 is 5 +
        // (a, a), 7 is 5 + (1.5a, 1.5a), and 8 and 9 mirror 7 and 6.
        circlePoss[5] = new Vector3(0, radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[6] = new Vector3(radius * Mathf.Sin(Mathf.PI * 0.25f), radius * Mathf.Cos(Mathf.PI * 0.25f) + radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);
        circlePoss[7] = new Vector3(radius * outerRatio * Mathf.Sin(Mathf.PI * 0.25f), radius * Mathf.Cos(Mathf.PI * 0.25f) + radius * Mathf.Cos(Mathf.PI * 0.25f) * outerRatio, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius * outerRatio * Mathf.Sin(Mathf.PI * 0.25f), radius * Mathf.Cos(Mathf.PI * 0.25f) + radius * Mathf.Cos(Mathf.PI * 0.25f) * outerRatio, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius * Mathf.Sin(Mathf.PI * 0.25f), radius * Mathf.Cos(Mathf.PI * 0.25f) + radius * Mathf.Cos(Mathf.PI * 0.25f), GameController.circleZ);

        WholeDisplacement(0, 0);

        lineModels[0] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        // Segments 1→6 and 9→4 are the vertical sides at x = ±a joining the two shapes; every
        // point is met an even number of times, so the chain closes on point 1.
        lineModels[5] = LineModel.GetLineModel(circlePoss[1], circlePoss[6]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[7], circlePoss[8]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[8], circlePoss[9]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[9], circlePoss[5]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[6], circlePoss[9]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[9], circlePoss[4]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[4], circlePoss[1]);


        CompLine(levelController, levelIndex);

    }
}
