/*
 * Sets twelve circles at multiples of radius, mirrored across the vertical axis, applies
 * WholeDisplacement, then converts a sixteen-entry index sequence into line models for CompLine.
 */
using UnityEngine;

public class LevelEighthController : BaseLevelController {

    private float radius = 0.5f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        // The 0.5 default is replaced by DealRadius's value before positions are built.
        radius = DealRadius(radius);

        this.circles = new GameObject[12];
        this.circlePoss = new Vector3[this.circles.Length];
        this.circlePoss[0] = new Vector3(radius, 0, GameController.circleZ);
        this.circlePoss[1] = new Vector3(radius, radius * 2, GameController.circleZ);
        this.circlePoss[2] = new Vector3(radius * 1, radius * 4, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius * 3, radius * 2, GameController.circleZ);
        this.circlePoss[4] = new Vector3(radius * 3, 0, GameController.circleZ);
        // Each circle has a mirror twin across x = 0 (0 and 8, 1 and 10, 2 and 11, 3 and 9, 4 and
        // 7, 5 and 6); with radius 0.5, circle 5 sits at (1.5, -2).
        this.circlePoss[5] = new Vector3(radius * 3, radius * -4, GameController.circleZ);
        this.circlePoss[6] = new Vector3(radius * -3, radius * -4, GameController.circleZ);
        this.circlePoss[7] = new Vector3(radius * -3, 0, GameController.circleZ);
        this.circlePoss[8] = new Vector3(-radius, 0, GameController.circleZ);
        this.circlePoss[9] = new Vector3(radius * -3, radius * 2, GameController.circleZ);
        this.circlePoss[10] = new Vector3(-radius, radius * 2, GameController.circleZ);
        this.circlePoss[11] = new Vector3(radius * -1, radius * 4, GameController.circleZ);


        this.WholeDisplacement(0, 0);

        // Every index from 0 to 11 appears in the sequence.
        int[] indexes = new int[] {
            7,9,10,11,2,1,3,4,5,6,7,8,10,1,0,
            4
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
