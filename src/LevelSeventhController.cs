/*
 * Lays out twelve circles in two shapes, one above and one below the origin, shifts them with
 * WholeDisplacement, and converts a fourteen-entry index sequence into line models for CompLine.
 */
using UnityEngine;

public class LevelSeventhController : BaseLevelController
{

    private float radius = 1f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        // DealRadius replaces the default of 1 before positions are built.
        radius = DealRadius(radius);

        this.circles = new GameObject[12];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(-radius * 0.5f, radius, GameController.circleZ);
        this.circlePoss[1] = new Vector3(-radius * 1.5f, radius, GameController.circleZ);
        this.circlePoss[2] = new Vector3(-radius * 1.5f, radius * 2, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius * 1.5f, radius * 2, GameController.circleZ);
        this.circlePoss[4] = new Vector3(radius * 1.5f, radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(radius * 0.5f, radius, GameController.circleZ);

        // Each lower circle k + 6 is upper circle k turned half a turn about the origin; circle 0
        // at (-0.5r, r) pairs with circle 6 at (0.5r, -r).
        this.circlePoss[6] = new Vector3(radius * 0.5f, -radius, GameController.circleZ);
        this.circlePoss[7] = new Vector3(radius * 1.5f, -radius, GameController.circleZ);
        this.circlePoss[8] = new Vector3(radius * 1.5f, -radius * 2, GameController.circleZ);
        this.circlePoss[9] = new Vector3(-radius * 1.5f, -radius * 2, GameController.circleZ);
        this.circlePoss[10] = new Vector3(-radius * 1.5f, -radius, GameController.circleZ);
        this.circlePoss[11] = new Vector3(-radius * 0.5f, -radius, GameController.circleZ);


        this.WholeDisplacement(0, 0);

        // Values cover 0 to 11, and circles 7 and 10 each appear twice.
        int[] indexes = new int[] {
            10,11,0,1,2,3,4,5,6,7,8,10,9,7        
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
