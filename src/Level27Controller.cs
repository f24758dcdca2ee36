/*
 * Places seven circles from 30° sines and cosines and joins them with ten segments set by hand.
 * Load passes radius through DealRadius, fills circlePoss and calls WholeDisplacement(0, 0.2f). It
 * then builds lineModels from the positions after that call and ends in CompLine.
 */
using UnityEngine;

public class Level27Controller : BaseLevelController
{
    /// <summary>
    /// Load replaces this with DealRadius(radius) before any position uses it.
    /// </summary>
    float radius = 2;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[7];
        lineModels = new LineModel[10];
        circlePoss = new Vector3[7];
        circlePoss[0] = new Vector3(radius* Mathf.Cos(30 * Mathf.PI / 180), 0, GameController.circleZ);
        // Since cos²30° + sin²30° = 1, points 1, 3 and 5 each lie exactly radius from the origin;
        // for radius 2, point 1 is about (1.73, −1).
        circlePoss[1] = new Vector3(radius * Mathf.Cos(30 * Mathf.PI / 180), -radius * Mathf.Sin(30 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[2] = new Vector3(0, -radius * Mathf.Sin(30 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[3] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[4] = new Vector3(-radius * Mathf.Cos(30 * Mathf.PI / 180), 0, GameController.circleZ);
        circlePoss[5] = new Vector3(-radius * Mathf.Cos(30 * Mathf.PI / 180), -radius * Mathf.Sin(30 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[6] = new Vector3(0, radius * Mathf.Sin(30 * Mathf.PI / 180), GameController.circleZ);

        WholeDisplacement(0, 0.2f);
        // Each segment begins where the previous one ended, so the ten form a single chain from
        // point 2 to point 3. The array must grow with any added segment.
        lineModels[0] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[4], circlePoss[0]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[3], circlePoss[1]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[1], circlePoss[0]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[0], circlePoss[6]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[6], circlePoss[4]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[5], circlePoss[3]);
        

        CompLine(levelController, levelIndex);
    }
}
