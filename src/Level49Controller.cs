/*
 * Positions thirteen circles around the origin in units of radius, applies WholeDisplacement, then
 * converts a closed index sequence into line models and calls CompLine for the level.
 */
using UnityEngine;

public class Level49Controller : BaseLevelController {

    private float radius = 1.3f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        // Overwrites the 1.3 default with DealRadius's result so all positions use the adjusted
        // radius.
        radius = DealRadius(radius);

        this.circles = new GameObject[13];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(0 * radius, 0 * radius, GameController.circleZ);
        this.circlePoss[1] = new Vector3(-0.18f * radius, 0.95f * radius, GameController.circleZ);
        this.circlePoss[2] = new Vector3(-0.49f * radius, 1.49f * radius, GameController.circleZ);
        this.circlePoss[3] = new Vector3(0.49f * radius, 1.22f * radius, GameController.circleZ);
        this.circlePoss[4] = new Vector3(1.08f * radius, 1.41f * radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(1.01f * radius, 0.71f * radius, GameController.circleZ);
        // Circles 6 and 10 mirror each other at (±1.4r, 0); with a radius of 1.3 they land at x =
        // ±1.82.
        this.circlePoss[6] = new Vector3(1.4f * radius, 0f * radius, GameController.circleZ);

        //bottom
        this.circlePoss[7] = new Vector3(0.592f * radius, -1.4f * radius, GameController.circleZ);
        this.circlePoss[8] = new Vector3(0f * radius, -1.4f * radius, GameController.circleZ);
        // Circles 7, 8 and 9 share y = -1.4r and are spaced 0.592r apart across the centre line.
        this.circlePoss[9] = new Vector3(-0.592f * radius, -1.4f * radius, GameController.circleZ);

        this.circlePoss[10] = new Vector3(-1.4f * radius, 0 * radius, GameController.circleZ);
        this.circlePoss[11] = new Vector3(-1.27f * radius, 0.77f * radius, GameController.circleZ);
        this.circlePoss[12] = new Vector3(-0.67f * radius, 0.48f * radius, GameController.circleZ);

        this.WholeDisplacement(0, 0);

        // The sequence starts and ends at circle 0 and uses every index from 0 to 12 across its 23
        // entries.
        int[] indexes = new int[] {
            0,1,2,3,0,5,4,3,5,6,0,12,11,1,12,10,9,8,7,6,8,10,0
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }

}
