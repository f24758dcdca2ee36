using UnityEngine;

public class BaseLevelController {

	public LineModel[] lineModels;
	public GameObject[] circles; // circle 物体
	public Vector3[] circlePoss; // 每个圆圈物体的坐标

    public LineModel[] pseudoLineModels; // 伪模型数据
    protected bool adpt_width = true; // 是否根据宽度进行自适应

    /// <summary>
    /// Widens the layout on wide screens. With a border x of 3.2 the delta is 1.0, so radius 1.4
    /// becomes 1.7. At 2.2 or less the radius is unchanged.
    /// </summary>
    protected float DealRadius(float radius) {
        if (!adpt_width)
            return radius;

        Vector2 screenBorder = CameraController.GetOrthoBorder();
        float delta = (screenBorder.x - 2.2f);
        if (delta > 0) {
            float w = 0.3f * delta;
            return radius + w;
        }
        else
        {
            return radius;
        }
    }

    protected int[] FirstCircleModel() {
		int[] t = new int[]{ 0,1, 1,2, 2,0 };
		return t;
	}

    /// <summary>
    /// Reads ts as pairs of dot indices, one pair per line. With an odd length the last entry is
    /// dropped (25 entries give 12 lines).
    /// </summary>
    protected void IntsToLineModels(int[] ts) {
		int n = ts.Length;
		int n2 = n/2;	// 线段个数
		lineModels = new LineModel[n2];
		for (int i = 0; i < n2; i++) {
			// Indices wrap through iMod, so an index past the dot count maps back to the start.
			int j1 = ts [iMod (i * 2)];
			int j2 = ts [iMod (i * 2 + 1)];
			lineModels [i] = LineModel.GetLineModel (circlePoss [j1], circlePoss [j2]);
		}
	}

    /// <summary>
    /// Replaces lineModels with the table row for this level. Index 35 maps to row 35 - 30 + 2 = 7,
    /// and indices under 30 are used as is.
    /// </summary>
    protected void CompLine(LevelController levelController, int levelIndex) {
		int l = levelIndex;
		if (l >= 30) {
			l = l - 30 + 3 -1;	// 从下标3开始的
		}
		int[] t = LevelIntData.T [l];
		IntsToLineModels (t);
	}

    /// <summary>
    /// Builds one pair fewer than ts holds: 8 entries give 3 pseudo lines.
    /// </summary>
    protected void PseudoCircles(params int[] ts) {
		pseudoLineModels = new LineModel[ts.Length/2 -1];
		for (int i = 0; i < ts.Length / 2 -1; i++) {
			int j1 = ts [iMod(i*2)];
			int j2 = ts [iMod(i*2+1)];
			Vector3 p1 = circlePoss [j1];
			Vector3 p2 = circlePoss [j2];
			pseudoLineModels [i] = LineModel.GetLineModel (p1, p2);
		}
	}

	protected int iMod(int i) {
		return i % circlePoss.Length;
	}

	public virtual void Load(LevelController levelController, int levelIndex) {
		
	}

    /// <summary>
    /// The shift applies only when every dot lies within 3 units of the origin on both axes.
    /// Otherwise the layout stays put. Shifted dots get z = 0.
    /// </summary>
    public virtual void WholeDisplacement(float x, float y) {
        float w = 0f;
        float h = 0f;
        for (int i=0; i < circlePoss.Length; i++) {
            Vector3 p = circlePoss[i];
            if (p.x > w)
                w = p.x;
            if (p.x < -w)
                w = -p.x;
            if (p.y > h)
                h = p.y;
            if (p.y < -h)
                h = -p.y;
        }
        if (w < 3 && h < 3) {
            for (int i = 0; i < circlePoss.Length; i++) {
                Vector2 p = circlePoss[i];
                circlePoss[i] = new Vector3(p.x + x, p.y + y, 0f);
            }
        }
    }

}
