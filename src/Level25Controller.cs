/*
 * Builds a two-part figure of sixteen circles. Points 0 to 8 form a right group measured from the
 * origin, and points 9 to 15 form a left group placed around leftGroupOffset. Load passes radius
 * through DealRadius, computes the positions and calls WholeDisplacement. It then converts the
 * index list with IntsToLineModels and ends with CompLine.
 */
using UnityEngine;

public class Level25Controller : BaseLevelController
{
    /// <summary>
    /// DealRadius(radius) replaces this in Load, so a later load starts from the value already
    /// returned by that call.
    /// </summary>
    float radius = 0.6f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // leftGroupOffset shifts the left group left by 2.4 radius; diagonalFactor sets how far
        // the diagonal points 7 to 10 drop from their anchors.
        float leftGroupOffset = 2.4f;
        float diagonalFactor = 1.4f;
        circles = new GameObject[16];
        circlePoss = new Vector3[16];

        // Points 0 to 6 use whole multiples of radius; for radius 0.6 they span x 0 to 1.8 and y
        // −0.6 to 1.2.
        circlePoss[0] = new Vector3(0, radius , GameController.circleZ);
        circlePoss[1] = new Vector3(radius, radius * 2, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * 3, radius* 2, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * 3, 0, GameController.circleZ);
        circlePoss[4] = new Vector3(radius * 2, radius, GameController.circleZ);
        circlePoss[5] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * 2, -radius, GameController.circleZ);

        // sin 45° and cos 45° are both about 0.707, so with diagonalFactor 1.4 each diagonal point
        // sits about 0.99 radius out on both axes.
        circlePoss[7] = new Vector3(radius * 2 + radius * Mathf.Sin(45 * Mathf.PI / 180) * diagonalFactor, -radius - radius * Mathf.Cos(45 * Mathf.PI / 180) * diagonalFactor, GameController.circleZ);
        circlePoss[8] = new Vector3(radius * 2 - radius * Mathf.Sin(45 * Mathf.PI / 180) * diagonalFactor, -radius - radius * Mathf.Cos(45 * Mathf.PI / 180) * diagonalFactor, GameController.circleZ);
        // Points 9 and 10 repeat the pattern of 7 and 8 around point 11 (−2.4r, −r) instead of
        // point 6 (2r, −r). For radius 0.6, point 7 lands near (1.79, −1.19) and point 9 near
        // (−0.85, −1.19).
        circlePoss[9] = new Vector3(-radius * leftGroupOffset + radius * Mathf.Sin(45 * Mathf.PI / 180) * diagonalFactor, -radius - radius * Mathf.Cos(45 * Mathf.PI / 180) * diagonalFactor, GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * leftGroupOffset - radius * Mathf.Sin(45 * Mathf.PI / 180) * diagonalFactor, -radius - radius * Mathf.Cos(45 * Mathf.PI / 180) * diagonalFactor, GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * leftGroupOffset , -radius , GameController.circleZ);
        circlePoss[12] = new Vector3(-radius * leftGroupOffset - radius, -radius, GameController.circleZ);
        circlePoss[13] = new Vector3(-radius * leftGroupOffset, 0, GameController.circleZ);
        circlePoss[14] = new Vector3(-radius * leftGroupOffset- radius, 0, GameController.circleZ);
        circlePoss[15] = new Vector3(-radius * leftGroupOffset , radius, GameController.circleZ);
        

        WholeDisplacement(0, 0);

        // Values cover 0 to 15 with every slot number present. The declared 24 must equal the
        // count of listed values.
        int[] ints = new int[24]
        {
            4,3,2,1,4,5,0,1,5,6,7,8,6,11,9,10,11,13,12,14,15,13,0,15
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
