/*
 * Lays out one level as an equilateral triangle: Load scales radius with DealRadius, places three
 * points on a circle of that radius, calls WholeDisplacement(0, 0), joins them 0→1→2→0 and passes
 * the result to CompLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFirstController : BaseLevelController
{
    // 第一关
    private float radius = 2f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[3];
        lineModels = new LineModel[3];
        circlePoss = new Vector3[3];

        // Point 0 is at the top and points 1 and 2 are 120° either side, so each side is
        // radius·√3, about 3.46 for radius 2.
        circlePoss[0] = new Vector3(0, radius, GameController.circleZ);
        circlePoss[1] = new Vector3(radius * Mathf.Sin(Mathf.PI / 3), -radius * Mathf.Cos(Mathf.PI / 3), GameController.circleZ);
        circlePoss[2] = new Vector3(-radius * Mathf.Sin(Mathf.PI / 3), -radius * Mathf.Cos(Mathf.PI / 3), GameController.circleZ);
        WholeDisplacement(0, 0);

        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[2], circlePoss[0]);


        CompLine(levelController, levelIndex);

    }



}
