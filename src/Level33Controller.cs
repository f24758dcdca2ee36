/*
 * Places eleven circles whose horizontal offsets are multiples of tan(π/3) ≈ 1.732, then builds
 * lines from an index list. Load passes radius through DealRadius, fills circlePoss and calls
 * WholeDisplacement(0, −0.8f). It then converts the list with IntsToLineModels and ends in
 * CompLine.
 */
using UnityEngine;

public class Level33Controller : BaseLevelController
{
    float radius = 1;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[11];
        circlePoss = new Vector3[11];

        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // For radius 1, point 1 is at (0, 3.46) and points 2 and 10 are at (±1.73, 3.46). Points 2
        // to 5 mirror points 10 to 7 across x = 0.
        circlePoss[1] = new Vector3(0,  radius * Mathf.Tan(Mathf.PI / 3) * 2, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3) * 1, radius * Mathf.Tan(Mathf.PI / 3) * 2, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3) , radius * Mathf.Tan(Mathf.PI / 3), GameController.circleZ);
        circlePoss[4] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3), 0, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * Mathf.Tan(Mathf.PI / 3), radius * -1, GameController.circleZ);
        circlePoss[6] = new Vector3(0, radius * -1, GameController.circleZ);
        circlePoss[7] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), radius * -1, GameController.circleZ);
        circlePoss[8] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), 0, GameController.circleZ);
        circlePoss[9] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3), radius * Mathf.Tan(Mathf.PI / 3), GameController.circleZ);
        circlePoss[10] = new Vector3(radius * -Mathf.Tan(Mathf.PI / 3) * 1, radius * Mathf.Tan(Mathf.PI / 3) * 2, GameController.circleZ);

        WholeDisplacement(0, -0.8f);

        // All eleven slot numbers appear, with 0 appearing three times. The declared 21 must equal
        // the listed count.
        int[] ints = new int[21]
        {
            5,4,3,2,1,10,9,8,7,6,4,0,3,1,9,0,5,6,8,0,7
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
