/*
 * Builds a square of four circles plus three more placed off it, joined by ten segments assigned
 * by hand. Load passes radius through DealRadius, fills circlePoss and calls
 * WholeDisplacement(0.4f, 0.4f). It then builds lineModels after that call and ends in CompLine.
 */
using UnityEngine;

public class Level28Controller : BaseLevelController
{
    float radius = 2.2f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

        // At an angle of 40° with smallRadius 0.6·radius, the upper points rise
        // about 0.39 radius and sit 0.46 radius in from the left edge.
        float angle = 40;
        circles = new GameObject[7];
        lineModels = new LineModel[10];
        circlePoss = new Vector3[7];
        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // Points 0 to 3 are the corners of a square of side radius with its top right corner at
        // the origin; for radius 2.2 the bottom left corner is (−2.2, −2.2).
        circlePoss[1] = new Vector3(0, -radius, GameController.circleZ);
        circlePoss[2] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[3] = new Vector3(-radius, 0, GameController.circleZ);
        // smallRadius is taken after DealRadius so it scales with the figure.
        float smallRadius = radius *0.6f;
        circlePoss[4] = new Vector3(-(radius - smallRadius * Mathf.Cos(Mathf.PI * angle / 180)), smallRadius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        // Point 5 is point 4 moved right by radius, and point 6 is point 5 moved down by radius.
        // For radius 2.2 that gives point 4 ≈ (−1.19, 0.85), point 5 ≈ (1.01, 0.85) and point 6 ≈
        // (1.01, −1.35).
        circlePoss[5] = new Vector3(-(radius - smallRadius * Mathf.Cos(Mathf.PI * angle / 180)) + radius, smallRadius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[6] = new Vector3(-(radius - smallRadius * Mathf.Cos(Mathf.PI * angle / 180)) + radius, smallRadius * Mathf.Sin(Mathf.PI * angle / 180) - radius, GameController.circleZ);


        WholeDisplacement(0.4f, 0.4f);

        // The ten segments form one chain from point 5 to point 0, each starting where the
        // previous one ended.
        lineModels[0] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[6], circlePoss[1]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[5], circlePoss[0]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[1], circlePoss[3]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[3], circlePoss[0]);

        CompLine(levelController, levelIndex);
    }
}
