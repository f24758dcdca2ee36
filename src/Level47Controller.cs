/*
 * Builds the layout for a level of fourteen circles: positions are set as multiples of radius,
 * shifted with WholeDisplacement, then a sequence of circle indexes is turned into line models and
 * handed with the level to CompLine.
 */
using UnityEngine;

public class Level47Controller : BaseLevelController {

    private float radius = 1f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        // The field is replaced by DealRadius's result before any position is computed, so every
        // coordinate below scales with the adjusted value.
        radius = DealRadius(radius);

        this.circles = new GameObject[14];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(0, 0 * radius, GameController.circleZ);
        this.circlePoss[1] = new Vector3(0 * radius, 1 * radius, GameController.circleZ);
        this.circlePoss[2] = new Vector3(-0.56f * radius, 1.9f * radius, GameController.circleZ);
        this.circlePoss[3] = new Vector3(0.42f * radius, 2.57f * radius, GameController.circleZ);
        this.circlePoss[4] = new Vector3(1.08f * radius, 1.59f * radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(1.99f * radius, 0.65f * radius, GameController.circleZ);
        // (0.866, 0.5) is the unit vector at 30 degrees, so with radius 1 circles 1, 6, 7, 10 and
        // 11 all sit exactly one unit from circle 0.
        this.circlePoss[6] = new Vector3(0.866f * radius, 0.5f * radius, GameController.circleZ);

        //bottom
        this.circlePoss[7] = new Vector3(0 * radius, -1 * radius, GameController.circleZ);
        this.circlePoss[8] = new Vector3(0.866f * radius, -1.5f * radius, GameController.circleZ);
        this.circlePoss[9] = new Vector3(-0.866f * radius, -1.5f * radius, GameController.circleZ);
        this.circlePoss[10] = new Vector3(-0.866f * radius, -0.5f * radius, GameController.circleZ);

        this.circlePoss[11] = new Vector3(-0.866f * radius, 0.5f * radius, GameController.circleZ);
        this.circlePoss[12] = new Vector3(-2.02f * radius, 0.69f * radius, GameController.circleZ);
        this.circlePoss[13] = new Vector3(-1.16f * radius, 1.64f * radius, GameController.circleZ);

        this.WholeDisplacement(0, 0);

        // Values run from 0 to 13, matching the fourteen slots of circlePoss, and every circle
        // appears at least once among the 22 entries.
        int[] indexes = new int[] {
            11,1,12,13,1,2,3,1,4,5,1,6,0,11,10,0,7,10,9,8,7,9
        };
        this.IntsToLineModels(indexes);
        this.CompLine(levelController, levelIndex);
    }

}
