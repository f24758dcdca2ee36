/*
 * Places seventeen circles scaled by radius, shifts the set with WholeDisplacement, and converts a
 * 28-entry index sequence into line models before CompLine sets up the level.
 */
using UnityEngine;

public class Level50Controller : BaseLevelController {

    private float radius = 1f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        // DealRadius replaces the default of 1 before any coordinate is computed.
        radius = DealRadius(radius);

        this.circles = new GameObject[17];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(-1 * radius, 2 * radius, GameController.circleZ);
        // Circle 1 at (1.56r, 2.7r) and circle 16 at (-1.56r, -2.7r) mirror each other through the
        // origin, as do circles 0 and 15 and circles 2 and 14; with radius 1, circle 1 sits at
        // (1.56, 2.7).
        this.circlePoss[1] = new Vector3(1.56f * radius, 2.7f * radius, GameController.circleZ);
        this.circlePoss[2] = new Vector3(1 * radius, 2 * radius, GameController.circleZ);
        this.circlePoss[3] = new Vector3(-0.52f * radius, 1.06f * radius, GameController.circleZ);
        this.circlePoss[4] = new Vector3(0.08f * radius, 1.46f * radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(0.57f * radius, 0.95f * radius, GameController.circleZ);
        this.circlePoss[6] = new Vector3(0.76f * radius, 0.1700001f * radius, GameController.circleZ);
        this.circlePoss[7] = new Vector3(1 * radius, 0.6100001f * radius, GameController.circleZ);
        this.circlePoss[8] = new Vector3(-0.48f * radius, 0.3000001f * radius, GameController.circleZ);
        this.circlePoss[9] = new Vector3(-0.08f * radius, -0.3399999f * radius, GameController.circleZ);
        this.circlePoss[10] = new Vector3(0.39f * radius, 0.5600001f * radius, GameController.circleZ);
        this.circlePoss[11] = new Vector3(-1 * radius, -0.8699999f * radius, GameController.circleZ);
        this.circlePoss[12] = new Vector3(0.43f * radius, -0.71f * radius, GameController.circleZ);
        this.circlePoss[13] = new Vector3(0.11f * radius, -1.4f * radius, GameController.circleZ);
        this.circlePoss[14] = new Vector3(-1 * radius, -2 * radius, GameController.circleZ);
        this.circlePoss[15] = new Vector3(1 * radius, -2 * radius, GameController.circleZ);
        this.circlePoss[16] = new Vector3(-1.56f * radius, -2.7f * radius, GameController.circleZ);


        this.WholeDisplacement(0, 0);

        // The literal spans three lines of 10, 10 and 8 entries read as one sequence; values run
        // from 0 to 16 with every circle present.
        int[] indexes = new int[] {
            7, 2, 1, 0, 2, 5, 4, 3, 0, 11,
            9, 12, 13, 11, 14, 16, 15, 14, 13, 15,
            7, 6, 10, 4, 8, 10, 9, 8
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
