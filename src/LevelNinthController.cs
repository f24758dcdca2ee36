/*
 * Places fourteen circles using radius and deltaX, the radius times sin(π/4), shifts them with
 * WholeDisplacement, and turns a closed index sequence into line models for CompLine.
 */
using UnityEngine;

public class LevelNinthController : BaseLevelController {
    
    private float radius = 1.7f;

    public override void Load(LevelController levelController, int levelIndex)
    {
        radius = DealRadius(radius);
        // deltaX is computed after DealRadius so it scales with the adjusted radius; for a radius
        // of 1.7 it is about 1.202.
        float deltaX = radius * Mathf.Sin(Mathf.PI / 4);

        this.circles = new GameObject[14];
        this.circlePoss = new Vector3[this.circles.Length];

        this.circlePoss[0] = new Vector3(0, 0, GameController.circleZ); 
        // Circles 0, 2, 3 and 4 are the corners of a radius-sized square below and right of the
        // origin, with circles 1 and 5 at distance deltaX along its top and left edges.
        this.circlePoss[1] = new Vector3(deltaX, 0, GameController.circleZ);
        this.circlePoss[2] = new Vector3(radius, 0, GameController.circleZ);
        this.circlePoss[3] = new Vector3(radius, -radius, GameController.circleZ);
        this.circlePoss[4] = new Vector3(0, -radius, GameController.circleZ);
        this.circlePoss[5] = new Vector3(0, -deltaX, GameController.circleZ);

        // The upper-left group sits on a grid of half-deltaX steps.
        this.circlePoss[6] = new Vector3(-deltaX * 1.5f, deltaX * 0.5f, GameController.circleZ);
        this.circlePoss[7] = new Vector3(-deltaX * 1.5f, deltaX * 1.5f, GameController.circleZ);
        this.circlePoss[8] = new Vector3(-deltaX, deltaX, GameController.circleZ);
        this.circlePoss[9] = new Vector3(-deltaX * 0.5f, deltaX * 2.5f, GameController.circleZ);
        this.circlePoss[10] = new Vector3(-deltaX * 0.5f, deltaX * 1.5f, GameController.circleZ);
        this.circlePoss[11] = new Vector3(-deltaX * 0.5f, deltaX * 0.5f, GameController.circleZ);


        this.circlePoss[12] = new Vector3(0, deltaX, GameController.circleZ);
        this.circlePoss[13] = new Vector3(deltaX * 0.5f, deltaX * 1.5f, GameController.circleZ);

        this.WholeDisplacement(0, 0);
        
        // The sequence starts and ends at circle 8 and uses every index from 0 to 13.
        int[] indexes = new int[] {
           8,7,9,13,12,11,8,6,5,4,3,2,1,0,5,1,12,10,8
        
        };
        this.IntsToLineModels(indexes);

        this.CompLine(levelController, levelIndex);
    }
}
