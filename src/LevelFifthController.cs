/*
 * Builds a three-by-three grid of nine circles spaced one radius apart, then creates its sixteen
 * line models directly from position pairs rather than from an index sequence, and passes the
 * level to CompLine. The eight outer circles run clockwise from the top-left corner, and circle 8
 * is the centre.
 */
using UnityEngine;

public class LevelFifthController : BaseLevelController {

    private float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

        // circlePoss is sized with the literal 9 rather than circles.Length, so both counts must
        // change together if a circle is added.
        this.circles = new GameObject[9];
        // lineModels has exactly one slot per assignment below; a seventeenth line needs a larger
        // array, or the index throws IndexOutOfRangeException.
        this.lineModels = new LineModel[16];
        this.circlePoss = new Vector3[9];

        this.circlePoss[0] = new Vector3(-radius, radius, GameController.circleZ);
        this.circlePoss[1] = new Vector3(0, radius, GameController.circleZ);
        // With radius 1.8, corner 2 sits at (1.8, 1.8) and the centre stays at (0, 0).
        this.circlePoss[2] = new Vector3(radius, radius, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius, 0, GameController.circleZ);
        this.circlePoss[4] = new Vector3(radius, -radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(0, -radius, GameController.circleZ);
        this.circlePoss[6] = new Vector3(-radius, -radius, GameController.circleZ);
        this.circlePoss[7] = new Vector3(-radius, 0, GameController.circleZ);
        this.circlePoss[8] = new Vector3(0, 0, GameController.circleZ);

        this.WholeDisplacement(0, 0);

        // Line models are built after WholeDisplacement; Vector3 is a struct, so each model keeps
        // a copy of the positions as they stand at this point.
        this.lineModels[0] = LineModel.GetLineModel(this.circlePoss[0], this.circlePoss[1]);
        this.lineModels[1] = LineModel.GetLineModel(this.circlePoss[1], this.circlePoss[2]);
        this.lineModels[2] = LineModel.GetLineModel(this.circlePoss[2], this.circlePoss[3]);
        this.lineModels[3] = LineModel.GetLineModel(this.circlePoss[3], this.circlePoss[4]);
        this.lineModels[4] = LineModel.GetLineModel(this.circlePoss[4], this.circlePoss[5]);
        this.lineModels[5] = LineModel.GetLineModel(this.circlePoss[5], this.circlePoss[6]);
        this.lineModels[6] = LineModel.GetLineModel(this.circlePoss[6], this.circlePoss[7]);
        this.lineModels[7] = LineModel.GetLineModel(this.circlePoss[7], this.circlePoss[0]);
        this.lineModels[8] = LineModel.GetLineModel(this.circlePoss[0], this.circlePoss[8]);
        this.lineModels[9] = LineModel.GetLineModel(this.circlePoss[8], this.circlePoss[1]);
        this.lineModels[10] = LineModel.GetLineModel(this.circlePoss[1], this.circlePoss[3]);
        this.lineModels[11] = LineModel.GetLineModel(this.circlePoss[3], this.circlePoss[8]);
        this.lineModels[12] = LineModel.GetLineModel(this.circlePoss[8], this.circlePoss[7]);
        this.lineModels[13] = LineModel.GetLineModel(this.circlePoss[7], this.circlePoss[5]);
        this.lineModels[14] = LineModel.GetLineModel(this.circlePoss[5], this.circlePoss[8]);
        this.lineModels[15] = LineModel.GetLineModel(this.circlePoss[8], this.circlePoss[4]);
        this.CompLine(levelController, levelIndex);
    }
}
