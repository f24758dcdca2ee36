using UnityEngine;

public partial class BaseLevelController {

    public LineModel[] pseudoLineModels; // 伪模型数据
    protected bool adpt_width = true; // 是否根据宽度进行自适应

    protected int[] FirstCircleModel() {
		return new int[]{ 0,1, 1,2, 2,0 };
	}

    /// <summary>
    /// Builds one pair fewer than indexes holds: 8 entries give 3 pseudo lines.
    /// </summary>
    protected void PseudoCircles(params int[] indexes) {
		pseudoLineModels = new LineModel[indexes.Length/2 -1];
		for (int i = 0; i < indexes.Length / 2 -1; i++) {
			int j1 = iMod(indexes [i*2]);
			int j2 = iMod(indexes [i*2+1]);
			Vector3 p1 = circlePoss [j1];
			Vector3 p2 = circlePoss [j2];
			pseudoLineModels [i] = LineModel.GetLineModel (p1, p2);
		}
	}

	protected int iMod(int i) {
		return i % circlePoss.Length;
	}

}
