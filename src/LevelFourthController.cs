/*
 * Builds a six-pointed star: six circles on a hexagon of radius r and six outer circles, each
 * forming an equilateral triangle on one hexagon edge. Positions are shifted with
 * WholeDisplacement, then eighteen line models are created directly from position pairs and the
 * level goes to CompLine.
 */
using UnityEngine;

public class LevelFourthController : BaseLevelController
{

    private float radius = 1.4f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        // DealRadius adjusts the 1.4 default before any trigonometry uses it.
        radius = DealRadius(radius);

        this.circles = new GameObject[12];
        // lineModels has exactly eighteen slots, one per assignment below.
        this.lineModels = new LineModel[18];
        this.circlePoss = new Vector3[12];
        // sin(π/6) is 0.5 and cos(π/6) is about 0.866, so circles 0 to 5 are hexagon corners
        // running clockwise from 60 degrees; with radius 1.4, circle 0 sits at about (0.7, 1.212).
        this.circlePoss[0] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6), radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[1] = new Vector3(radius, 0, GameController.circleZ);
        this.circlePoss[2] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6), -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[3] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 6), -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[4] = new Vector3(-radius, 0, GameController.circleZ);
        this.circlePoss[5] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 6), radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        // Each outer circle is one radius from both corners it joins; circle 6 at (1.5r, 0.866r)
        // is r from circles 0 and 1, about (2.1, 1.212) for radius 1.4.
        this.circlePoss[6] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6) + radius, radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[7] = new Vector3(radius * Mathf.Sin(Mathf.PI / 6) + radius, -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        // Circles 8 and 11 lie on the vertical axis at twice the corner height, about ±2.425 for
        // radius 1.4, each one radius from its two nearest corners.
        this.circlePoss[8] = new Vector3(0, -radius * Mathf.Cos(Mathf.PI / 6) * 2, GameController.circleZ);
        this.circlePoss[9] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 6) - radius, -radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[10] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 6) - radius, radius * Mathf.Cos(Mathf.PI / 6), GameController.circleZ);
        this.circlePoss[11] = new Vector3(0, radius * Mathf.Cos(Mathf.PI / 6) * 2, GameController.circleZ);

        this.WholeDisplacement(0, 0);

        this.lineModels[0] = LineModel.GetLineModel(this.circlePoss[0], this.circlePoss[1]);
        this.lineModels[1] = LineModel.GetLineModel(this.circlePoss[1], this.circlePoss[2]);
        this.lineModels[2] = LineModel.GetLineModel(this.circlePoss[2], this.circlePoss[3]);
        this.lineModels[3] = LineModel.GetLineModel(this.circlePoss[3], this.circlePoss[4]);
        this.lineModels[4] = LineModel.GetLineModel(this.circlePoss[4], this.circlePoss[5]);
        this.lineModels[5] = LineModel.GetLineModel(this.circlePoss[5], this.circlePoss[0]);
        this.lineModels[6] = LineModel.GetLineModel(this.circlePoss[0], this.circlePoss[6]);
        this.lineModels[7] = LineModel.GetLineModel(this.circlePoss[6], this.circlePoss[1]);
        this.lineModels[8] = LineModel.GetLineModel(this.circlePoss[1], this.circlePoss[7]);
        this.lineModels[9] = LineModel.GetLineModel(this.circlePoss[7], this.circlePoss[2]);
        this.lineModels[10] = LineModel.GetLineModel(this.circlePoss[2], this.circlePoss[8]);
        this.lineModels[11] = LineModel.GetLineModel(this.circlePoss[8], this.circlePoss[3]);
        this.lineModels[12] = LineModel.GetLineModel(this.circlePoss[3], this.circlePoss[9]);
        this.lineModels[13] = LineModel.GetLineModel(this.circlePoss[9], this.circlePoss[4]);
        this.lineModels[14] = LineModel.GetLineModel(this.circlePoss[4], this.circlePoss[10]);
        this.lineModels[15] = LineModel.GetLineModel(this.circlePoss[10], this.circlePoss[5]);
        this.lineModels[16] = LineModel.GetLineModel(this.circlePoss[5], this.circlePoss[11]);
        this.lineModels[17] = LineModel.GetLineModel(this.circlePoss[11], this.circlePoss[0]);


        this.CompLine(levelController, levelIndex);
    }
}
