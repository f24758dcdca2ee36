/*
 * Places sixteen circles built from the sine and cosine of a 40° angle, then turns a list of
 * circle numbers into lines. Load passes radius through DealRadius, fills circlePoss and calls
 * WholeDisplacement. It then hands the index list to IntsToLineModels and finishes with CompLine.
 * Unlike the files that assign lineModels by hand, this one allocates no lineModels array itself.
 */
using UnityEngine;

public class Level24Controller : BaseLevelController
{
    /// <summary>
    /// DealRadius(radius) replaces this in Load; the default of 2 is only what that call receives
    /// the first time.
    /// </summary>
    float radius = 2;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // The angle is in degrees; Mathf.PI * angle / 180 converts it. With radius 2 before
        // scaling, x steps by 2·cos40° ≈ 1.53 and y by 2·sin40° ≈ 1.29.
        float angle = 40;
        circles = new GameObject[16];
        circlePoss = new Vector3[16];

        circlePoss[0] = new Vector3(0, 0, GameController.circleZ);
        circlePoss[1] = new Vector3(0, radius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[2] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) * 0.5f, radius * Mathf.Sin(Mathf.PI * angle / 180) * 0.5f, GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) * 0.5f, radius * Mathf.Sin(Mathf.PI * angle / 180) * 1.5f, GameController.circleZ);
        circlePoss[4] = new Vector3(0, radius * Mathf.Sin(Mathf.PI * angle / 180) * 2, GameController.circleZ);
        circlePoss[5] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) * 0.5f, radius * Mathf.Sin(Mathf.PI * angle / 180) * 2.5f, GameController.circleZ);
        circlePoss[6] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) , radius * Mathf.Sin(Mathf.PI * angle / 180) * 2, GameController.circleZ);
        circlePoss[7] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) , radius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[8] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180) , 0, GameController.circleZ);
        // Points 9 and 10 share a y of −1.34·sin40°·radius. For radius 2 that is about −1.72, with
        // point 9 at x ≈ 1.53 and point 10 at x ≈ −0.52.
        circlePoss[9] = new Vector3(radius * Mathf.Cos(Mathf.PI * angle / 180), -radius * 1.34f * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * 0.34f * Mathf.Cos(Mathf.PI * angle / 180), -radius * 1.34f * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[11] = new Vector3(0, -radius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[12] = new Vector3(-radius * Mathf.Cos(Mathf.PI * angle / 180) , radius * Mathf.Sin(Mathf.PI * angle / 180), GameController.circleZ);
        circlePoss[13] = new Vector3(-radius * Mathf.Cos(Mathf.PI * angle / 180) , radius * Mathf.Sin(Mathf.PI * angle / 180) * 1.5f, GameController.circleZ);
        circlePoss[14] = new Vector3(0, radius * Mathf.Sin(Mathf.PI * angle / 180) * 1.5f, GameController.circleZ);
        circlePoss[15] = new Vector3(-radius * Mathf.Cos(Mathf.PI * angle / 180) * 0.5f, radius * Mathf.Sin(Mathf.PI * angle / 180) * 1.0f, GameController.circleZ);

        WholeDisplacement(0, 0);

        // Every value lies in 0..15, and each of the sixteen slot numbers appears at least once.
        // The declared length of 24 must match the count of listed values, or the code does not
        // compile.
        int[] ints = new int[24] 
        {
            3,1,15,14,13,15,12,0,1,2,3,6,5,4,3,7,8,2,0,11,8,9,10,11
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
