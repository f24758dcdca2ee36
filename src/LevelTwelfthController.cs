/*
 * Builds a fixed level with fourfold rotational symmetry. Nodes 0, 2, 4 and 6 are the corners (±s,
 * ±s) of a square, where s is radius times sin 45°. Nodes 1, 3, 5 and 7 lie outside it, each one
 * being the previous one turned 90° clockwise.
 */
using UnityEngine;

public class LevelTwelfthController : BaseLevelController
{
    private float radius = 0.8f;
    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        circles = new GameObject[8];
        lineModels = new LineModel[12];
        circlePoss = new Vector3[8];
        circlePoss[0] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180), radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        // With s = radius·sin 45°, node 1 is (s + 2s·tan 60°, 3s). For an unscaled radius of 0.8,
        // s is about 0.566, which gives about (2.53, 1.70).
        circlePoss[1] = new Vector3(radius * Mathf.Cos(45 * Mathf.PI / 180) + radius * Mathf.Sin(45 * Mathf.PI / 180) * 2 * Mathf.Tan(60 * Mathf.PI / 180), radius * Mathf.Sin(45 * Mathf.PI / 180) * 3, GameController.circleZ);
        circlePoss[2] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180), -radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[3] = new Vector3(radius * Mathf.Sin(45 * Mathf.PI / 180) * 3, -(radius * Mathf.Cos(45 * Mathf.PI / 180) + radius * Mathf.Sin(45 * Mathf.PI / 180) * 2 * Mathf.Tan(60 * Mathf.PI / 180)), GameController.circleZ);
        circlePoss[4] = new Vector3(-radius * Mathf.Sin(45 * Mathf.PI / 180), -radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[5] = new Vector3(-(radius * Mathf.Cos(45 * Mathf.PI / 180) + radius * Mathf.Sin(45 * Mathf.PI / 180) * 2 * Mathf.Tan(60 * Mathf.PI / 180)), -radius * Mathf.Sin(45 * Mathf.PI / 180) * 3, GameController.circleZ);
        circlePoss[6] = new Vector3(-radius * Mathf.Sin(45 * Mathf.PI / 180), radius * Mathf.Cos(45 * Mathf.PI / 180), GameController.circleZ);
        circlePoss[7] = new Vector3(-radius * Mathf.Sin(45 * Mathf.PI / 180) * 3, radius * Mathf.Cos(45 * Mathf.PI / 180) + radius * Mathf.Sin(45 * Mathf.PI / 180) * 2 * Mathf.Tan(60 * Mathf.PI / 180), GameController.circleZ);
        WholeDisplacement(0, 0);
        // The first four lines close the inner square 0-2-4-6. The other eight run
        // 0-1-2-3-4-5-6-7-0, joining each outer node to its two neighbouring corners, so all
        // twelve form one walk.
        lineModels[0] = LineModel.GetLineModel(circlePoss[0], circlePoss[2]);
        lineModels[1] = LineModel.GetLineModel(circlePoss[2], circlePoss[4]);
        lineModels[2] = LineModel.GetLineModel(circlePoss[4], circlePoss[6]);
        lineModels[3] = LineModel.GetLineModel(circlePoss[6], circlePoss[0]);
        lineModels[4] = LineModel.GetLineModel(circlePoss[0], circlePoss[1]);
        lineModels[5] = LineModel.GetLineModel(circlePoss[1], circlePoss[2]);
        lineModels[6] = LineModel.GetLineModel(circlePoss[2], circlePoss[3]);
        lineModels[7] = LineModel.GetLineModel(circlePoss[3], circlePoss[4]);
        lineModels[8] = LineModel.GetLineModel(circlePoss[4], circlePoss[5]);
        lineModels[9] = LineModel.GetLineModel(circlePoss[5], circlePoss[6]);
        lineModels[10] = LineModel.GetLineModel(circlePoss[6], circlePoss[7]);
        lineModels[11] = LineModel.GetLineModel(circlePoss[7], circlePoss[0]);
        CompLine(levelController, levelIndex);
    }
}
