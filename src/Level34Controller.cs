using UnityEngine;

/// <summary>
/// Level 34 figure: a square of side 2·radius with inner notches.
/// </summary>
public class Level34Controller : BaseLevelController
{
    float radius = 1.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // small_radius is a fraction of radius, not a length: points using it sit 0.2 radius from
        // the axes.
        float small_radius = 0.2f;
        circles = new GameObject[12];
        // Sizing circlePoss from circles.Length keeps the two arrays equal.
        circlePoss = new Vector3[circles.Length];

        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius, radius, GameController.circleZ);
        circlePoss[2] = new Vector3(radius, 0, GameController.circleZ);
        circlePoss[3] = new Vector3(radius, -radius*small_radius, GameController.circleZ);
        circlePoss[4] = new Vector3(radius, -radius, GameController.circleZ);
        circlePoss[5] = new Vector3(radius*small_radius, -radius*small_radius, GameController.circleZ);
        circlePoss[6] = new Vector3(radius*small_radius, -radius, GameController.circleZ);
        circlePoss[7] = new Vector3(-radius, -radius, GameController.circleZ);
        circlePoss[8] = new Vector3(-radius, radius * small_radius, GameController.circleZ);
        circlePoss[9] = new Vector3(-radius, radius, GameController.circleZ);
        circlePoss[10] = new Vector3(-radius * small_radius, radius, GameController.circleZ);
        circlePoss[11] = new Vector3(-radius * small_radius, radius * small_radius, GameController.circleZ);

        WholeDisplacement(0, -0);

        // Sixteen entries chain into fifteen segments; each index must be below 12.
        int[] ints = new int[16]
        {
            7,8,9,10,11,8,6,5,3,4,6,7,1,0,2,1
        };
        IntsToLineModels(ints);

        CompLine(levelController, levelIndex);
    }
}
