/*
 * Shared base for level controllers. Subclasses fill circlePoss and lineModels, directly or
 * through IntsToLineModels, then call CompLine to build the scene objects. CompLine creates one
 * gray LineRenderer object per line model and one node object per position, and resets the
 * linked-line lists. DestroyLevel removes node and line objects and empties the two shared
 * LineRenderers on the current background controller. DealRadius and WholeDisplacement must run
 * before the line models are built, because those models are taken from circlePoss.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract partial class BaseLevelController : MonoBehaviour
{
    /// <summary>
    /// 节点中心点
    /// </summary>
    public GameObject[] circles;
    /// <summary>
    /// 节点的坐标
    /// </summary>
    protected Vector3[] circlePoss;
    /// <summary>
    /// 线的坐标列表
    /// </summary>
    public LineModel[] lineModels;
    /// <summary>
    /// 已连接的线列表
    /// </summary>
    public List<LineModel> linkedLineModels;
    /// <summary>
    /// 需要要连接的线物体
    /// </summary>
    public List<GameObject> needLinkLineObjects;
    /// <summary>
    /// 已连接的线物体
    /// </summary>
    public List<GameObject> linkedLineObjects;
    /// <summary>
    /// 背景图片Z坐标
    /// </summary>
    private float levelBackgroundZ = 99;

    /// <summary>
    /// 加载当前关卡
    /// </summary>
    public abstract void Load(LevelController levelController, int levelIndex);

    /// <summary>
    /// 处理半径
    /// </summary>
    protected float DealRadius(float radius)
    {
        // Scales by the screen's width-to-height ratio divided by 0.625. At that ratio the radius
        // is unchanged; at 0.5 a radius of 1.7 becomes 1.36.
        return radius * ((float)Screen.width / Screen.height) / 0.625f;
    }

    /// <summary>
    /// 销毁关卡
    /// </summary>
    protected void DestroyLevel()
    {
        foreach (GameObject circle in circles)
        {
            GameObject.Destroy(circle);
        }
        foreach (GameObject gameObject in needLinkLineObjects)
        {
            GameObject.Destroy(gameObject);
        }
        // Setting positionCount to 0 empties these shared renderers without destroying them.
        GameController.GetGameController().currentBackgroundLevelController.placeholderLines.GetComponent<LineRenderer>().positionCount = 0;
        GameController.GetGameController().currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().positionCount = 0;
    }

    /// <summary>
    /// 完成该关卡节点
    /// </summary>
    protected void CompLine(LevelController levelController, int levelIndex)
    {
        // The tutorial window shows only on level 0 outside endless mode.
        if (GameController.levelIndex == 0 && !GameController.GetGameController().isEndlessMode)
        {
            GameController.GetGameController().tutorialWindow.SetActive(true);
        }
        else
        {
            GameController.GetGameController().tutorialWindow.SetActive(false);
        }
        linkedLineModels = new List<LineModel>();
        linkedLineObjects = new List<GameObject>();
        needLinkLineObjects = new List<GameObject>();
        // Background z is 101 + levelIndex, e.g. 104 for level 3.
        levelController.backgroundImage.transform.position = new Vector3(levelController.backgroundImage.transform.position.x,
            levelController.backgroundImage.transform.position.y,
            this.levelBackgroundZ + levelIndex + 2);

        // Only the point count is set here: one more than the number of lines.
        levelController.placeholderLines.GetComponent<LineRenderer>().positionCount = lineModels.Length + 1;

        for (int i = 0; i < lineModels.Length; i++)
        {
            // Shifts the line models 1 along z in place, so each CompLine call on the same array
            // moves them further; the drawn copies below add 1 more.
            lineModels[i].leftPostion.z += 1;
            lineModels[i].rightPostion.z += 1;
        }

        for (int i = 0; i < lineModels.Length; i++)
        {
            Vector3 leftPostion = lineModels[i].leftPostion;
            leftPostion.z++;
            GameObject cpLineObject = new GameObject("Line");
            cpLineObject.transform.localPosition = new Vector3(0, 0, 0);
            cpLineObject.transform.SetParent(levelController.gameObject.transform);
            cpLineObject.transform.localPosition = new Vector3(0, 0, 0);
            // Each line gets its own local-space renderer under the level object, colored gray,
            // with GameController.lineWidth at both ends.
            LineRenderer lr = cpLineObject.AddComponent<LineRenderer>();
            lr.startColor = new Color(209f / 255, 209f / 255, 209f / 255);
            lr.endColor = new Color(209f / 255, 209f / 255, 209f / 255);
            lr.startWidth = GameController.lineWidth;
            lr.endWidth = GameController.lineWidth;
            lr.material = new Material(Shader.Find("UI/Default"));
            lr.positionCount = 2;
            lr.SetPosition(0, leftPostion);
            lr.useWorldSpace = false;
            Vector3 rightPostion = lineModels[i].rightPostion;
            rightPostion.z++;
            lr.SetPosition(1, rightPostion);
            needLinkLineObjects.Add(cpLineObject);
        }
        for (int i = 0; i < circlePoss.Length; i++)
        {
            // worldPositionStays false makes circlePoss local to the level object. circles must
            // already have at least circlePoss.Length slots, and index ties each CircleController
            // to its position.
            GameObject gameObject = GameObject.Instantiate(GameController.GetGameController().circleAnoModel,
                circlePoss[i],
                Quaternion.Euler(Vector3.zero));
            gameObject.transform.SetParent(levelController.gameObject.transform, false);
            gameObject.GetComponent<CircleController>().index = i;
            circles[i] = gameObject;
        }
    }

    /// <summary>
    /// 通过索引列表创建线模型数组
    /// </summary>
    protected void IntsToLineModels(int[] circleIndexs)
    {
        // n indices give n - 1 lines joining consecutive pairs: {0, 1, 2, 0} gives 0-1, 1-2 and
        // 2-0. circlePoss must already hold every index used.
        lineModels = new LineModel[circleIndexs.Length - 1];
        for (int i = 0; i < circleIndexs.Length - 1; i++)
        {
            lineModels[i] = LineModel.GetLineModel(circlePoss[circleIndexs[i]], circlePoss[circleIndexs[i + 1]]);
        }
    }

    protected void WholeDisplacement(float displacementX, float displacementY)
    {
        // Every node first moves up 0.2 and then by the given offsets, so WholeDisplacement(0,
        // -0.6) lowers nodes by 0.4 overall.
        for (int i = 0; i < circlePoss.Length; i++)
        {
            Vector3 circlePos = circlePoss[i];
            circlePos.y += 0.2f;
            circlePoss[i] = circlePos;
        }
        for (int i = 0; i < circlePoss.Length; i++)
        {
            Vector3 circlePos = circlePoss[i];
            circlePos.x += displacementX;
            circlePos.y += displacementY;
            circlePoss[i] = circlePos;
        }
    }
}
