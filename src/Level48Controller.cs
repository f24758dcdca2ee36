/*
 * Lays out fifteen circles on a half-step grid scaled by radius, shifts them with
 * WholeDisplacement, then turns a 23-entry index sequence into line models before CompLine
 * finishes the level.
 */
using UnityEngine;

public class Level48Controller : BaseLevelController
{

    private float radius = 0.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        // DealRadius replaces the 0.8 default before use, so the grid below is built from the
        // adjusted value.
        radius = DealRadius(radius);


        this.circles = new GameObject[15];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(radius * 0, 0, GameController.circleZ);
        // Coordinates are multiples of radius in steps of 0.5; for a radius of 0.8, circle 1 lands
        // at (0.8, 2.4) and circle 11 at (-2.4, 0).
        this.circlePoss[1] = new Vector3(radius * 1, radius * 3, GameController.circleZ);
        this.circlePoss[2] = new Vector3(radius * 1, radius * 1, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius * 2, radius * 2, GameController.circleZ);
        this.circlePoss[4] = new Vector3(radius * 0.5f, radius * 0, GameController.circleZ);
        this.circlePoss[5] = new Vector3(radius * 1.5f, radius * 0, GameController.circleZ);
        this.circlePoss[6] = new Vector3(radius * 2.5f, radius * 0, GameController.circleZ);
        // -radius here and radius * -1 on the next line give the same value, so circles 7 and 8
        // share one row.
        this.circlePoss[7] = new Vector3(radius * 1.5f, -radius, GameController.circleZ);
        this.circlePoss[8] = new Vector3(radius * 0.5f, radius * -1, GameController.circleZ);
        this.circlePoss[9] = new Vector3(radius * -1, radius * -1, GameController.circleZ);
        this.circlePoss[10] = new Vector3(radius * -2, radius * -1, GameController.circleZ);
        this.circlePoss[11] = new Vector3(radius * -3, radius * 0, GameController.circleZ);
        this.circlePoss[12] = new Vector3(radius * -2, radius * 0, GameController.circleZ);
        this.circlePoss[13] = new Vector3(radius * -1, radius * 0, GameController.circleZ);
        this.circlePoss[14] = new Vector3(radius * -1, radius * 1, GameController.circleZ);

        this.WholeDisplacement(0, 0);

        // Values cover 0 to 14 with none missing, matching the fifteen slots of circlePoss; the
        // two rows of the literal form one sequence.
        int[] indexes = new int[] {
            5, 4, 8, 7, 5, 6, 3,
            2, 1, 14, 2, 0, 13, 14, 12, 11, 10, 12, 13, 10, 9, 0, 4
        };

        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
