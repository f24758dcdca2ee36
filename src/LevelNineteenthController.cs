/*
 * Lays out thirteen points for one level, a square frame with four triangles meeting at its
 * centre, and joins them with twenty-four segments forming a closed chain from point 12 back to
 * point 12. Load scales radius with DealRadius, sizes the inherited arrays, writes circlePoss,
 * calls WholeDisplacement(0, 0), builds segments from circlePoss and finishes with CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelNineteenthController : BaseLevelController
{
    // 第十九关
    private float radius = 2f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[13];
        lineModels = new LineModel[24];
        circlePoss = new Vector3[13];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // Points 1, 3, 4, 6, 7, 9, 10 and 12 pair sin 15° with cos 15°, so each lies exactly
        // radius from point 0, 15° off an axis; for radius 2, point 1 is (0.518, 1.932).
        circlePoss[1] = new Vector3(radius * Mathf.Sin(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        // Points 2, 5, 8 and 11 take cos 15° on both axes, giving the square's corners at
        // (±0.966·radius, ±0.966·radius), about 1.366·radius from the centre; the eight points
        // above lie on the square's edges.
        circlePoss[2] = new Vector3(radius * Mathf.Cos(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Cos(Mathf.PI / 12), radius * Mathf.Sin(Mathf.PI / 12), GameController.circleZ);
        circlePoss[4] = new Vector3(radius * Mathf.Cos(Mathf.PI / 12), -radius * Mathf.Sin(Mathf.PI / 12), GameController.circleZ);
        circlePoss[5] = new Vector3(radius * Mathf.Cos(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[6] = new Vector3(radius * Mathf.Sin(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[7] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[8] = new Vector3(-radius * Mathf.Cos(Mathf.PI / 12), -radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[9] = new Vector3(-radius * Mathf.Cos(Mathf.PI / 12), -radius * Mathf.Sin(Mathf.PI / 12), GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * Mathf.Cos(Mathf.PI / 12), radius * Mathf.Sin(Mathf.PI / 12), GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * Mathf.Cos(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        circlePoss[12] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 12), radius * Mathf.Cos(Mathf.PI / 12), GameController.circleZ);
        WholeDisplacement(0, 0);
        // Triangles 0–6–4, 0–10–12, 0–1–3 and 0–9–7 each join the centre to two edge points 60°
        // apart, so each is equilateral with side radius; for radius 2, 4 to 6 is √(1.414² +
        // 1.414²) = 2.
        lineModels[0] = LineModel.GetLineModel(circlePoss[12], circlePoss[0]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[0], circlePoss[6]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[6], circlePoss[4]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[0], circlePoss[10]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[10], circlePoss[12]);
        // Segments 6 to 12 walk the frame from point 12 over the top and down the right side to
        // point 7 before the chain returns to the centre, which is met by eight segments, more
        // than any other point.
        lineModels[6] = LineModel.GetLineModel(circlePoss[12], circlePoss[1]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[12] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);
        lineModels[13] = LineModel.GetLineModel(circlePoss[7], circlePoss[0]);
        lineModels[14] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[15] = LineModel.GetLineModel(circlePoss[1], circlePoss[3]);
        lineModels[16] = LineModel.GetLineModel(circlePoss[3], circlePoss[0]);
        lineModels[17] = LineModel.GetLineModel(circlePoss[0], circlePoss[9]);
        lineModels[18] = LineModel.GetLineModel(circlePoss[9], circlePoss[7]);
        lineModels[19] = LineModel.GetLineModel(circlePoss[7], circlePoss[8]);
        lineModels[20] = LineModel.GetLineModel(circlePoss[8], circlePoss[9]);
        lineModels[21] = LineModel.GetLineModel(circlePoss[9], circlePoss[10]);
        lineModels[22] = LineModel.GetLineModel(circlePoss[10], circlePoss[11]);
        lineModels[23] = LineModel.GetLineModel(circlePoss[11], circlePoss[12]);

        CompLine(levelController, levelIndex);

    }
}
