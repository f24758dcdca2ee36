/*
 * Places fourteen circles on whole multiples of radius from −3 to 3 and builds lines from an index
 * list. Load passes radius through DealRadius, fills circlePoss and calls WholeDisplacement(0, 0).
 * It then passes the list to IntsToLineModels and finishes with CompLine.
 */
using UnityEngine;

public class Level31Controller : BaseLevelController
{
    float radius = 0.6f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[14];
        circlePoss = new Vector3[14];

        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        // The layout mirrors across x = 0: points 1, 3, 4, 5, 6 and 7 pair with 12, 13, 11, 10, 9
        // and 8, while points 0 and 2 sit on the axis. For radius 0.6 the figure spans ±1.8.
        circlePoss[1] = new Vector3(radius, radius, GameController.circleZ);
        circlePoss[2] = new Vector3(0, radius * 2, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * 1, radius * 3, GameController.circleZ);
        circlePoss[4] = new Vector3(radius * 3, radius * 1, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * 3, radius * -2, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * 2, radius * -2, GameController.circleZ);
        circlePoss[7] = new Vector3(radius * 2, radius * -3, GameController.circleZ);
        circlePoss[8] = new Vector3(radius * -2, radius * -3, GameController.circleZ);
        circlePoss[9] = new Vector3(radius * -2, radius * -2, GameController.circleZ);
        circlePoss[10] = new Vector3(radius * -3, radius * -2, GameController.circleZ);
        circlePoss[11] = new Vector3(radius * -3, radius * 1, GameController.circleZ);
        circlePoss[12] = new Vector3(radius * -1, radius * 1, GameController.circleZ);
        circlePoss[13] = new Vector3(radius * -1, radius * 3, GameController.circleZ);

        WholeDisplacement(0, 0);

        // All fourteen slot numbers appear, and the declared 20 must equal the listed count.
        int[] ints = new int[20]
        {
            12,9,10,11,13,2,3,4,5,6,1,2,12,0,6,7,8,9,0,1
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
