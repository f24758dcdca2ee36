/*
 * Places twelve circles: corners of a square of half-width radius plus inner points set by
 * smallRadiusRatio. It then builds lines from an index list. Load passes radius through
 * DealRadius, fills circlePoss and calls WholeDisplacement. It then converts the list with
 * IntsToLineModels and ends in CompLine.
 */
using UnityEngine;

public class Level34Controller : BaseLevelController
{
    float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // Points using it sit 0.2 radius from the axes.
        float smallRadiusRatio = 0.2f;
        circles = new GameObject[12];
        // Sizing from circles.Length keeps both arrays the same length if the count of 12 changes.
        circlePoss = new Vector3[circles.Length];

        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, radius, GameController.circleZ);
        circlePoss[2] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[3] = new Vector3(radius, -radius*smallRadiusRatio, GameController.circleZ);
        circlePoss[4] = new Vector3(radius, -radius, GameController.circleZ);
        // For radius 1.8, the ratio 0.2 gives 0.36. So point 5 is (0.36, −0.36), and point 11, its
        // reflection through the origin, is (−0.36, 0.36).
        circlePoss[5] = new Vector3(radius*smallRadiusRatio, -radius*smallRadiusRatio, GameController.circleZ);
        circlePoss[6] = new Vector3(radius*smallRadiusRatio, -radius, GameController.circleZ);
        circlePoss[7] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius, radius * smallRadiusRatio, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius, radius, GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * smallRadiusRatio, radius, GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * smallRadiusRatio, radius * smallRadiusRatio, GameController.circleZ);

        // −0 is the integer 0, so this passes the same values as (0, 0).
        WholeDisplacement(0, -0);

        int[] ints = new int[16]
        {
            7,8,9,10,11,8,6,5,3,4,6,7,1,0,2,1
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
