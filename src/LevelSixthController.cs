/*
 * Sets seven circles on a radius-spaced grid around circle 0 at the origin, applies
 * WholeDisplacement, and converts a thirteen-entry index sequence into line models for CompLine.
 */
using UnityEngine;

public class LevelSixthController : BaseLevelController {

    private float radius = 1.8f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);

        this.circles = new GameObject[7];
        this.circlePoss = new Vector3[this.circles.Length];
        // Taking r as the adjusted radius, circles 1 to 6 sit at (0, r), (r, 0), (r, -r), (0, -r),
        // (-r, -r) and (-r, 0).
        this.circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        this.circlePoss[1] = new Vector3(0, radius * 1, GameController.circleZ);
        this.circlePoss[2] = new Vector3(radius * 1, 0, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius * 1, -radius, GameController.circleZ);
        this.circlePoss[4] = new Vector3(0, -radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(-radius, -radius * 1, GameController.circleZ);
        this.circlePoss[6] = new Vector3(-radius, 0, GameController.circleZ);
        this.WholeDisplacement(0, 0);

        int[] indexes = new int[] {
            1, 6, 0, 2, 1, 0, 4, 6, 5,
            4, 3, 2, 4
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
