/*
 * Handles the player drawing a path through circles to trace every line of a level. A mouse press
 * on a circle starts a trace: it records the circle in GameController's connectingCircles and
 * seeds the active and completed line renderers. Dragging onto more circles with the button held
 * calls NewConnectJudgment. That method accepts a move only if the segment from the starting
 * circle to this one, in either direction, is a level line that is not linked yet, and then draws
 * it as a new LineRenderer. When as many segments are drawn as the level has lines, it shows the
 * completion popup and may award coins through AdvertisingAllianceController.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CircleController : MonoBehaviour
{
    private RaycastHit ObjHit;
    private Ray CustomRay;

    public Material mat;
    public int index;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    void Update()
    {
    }

    private void OnClick()
    {
        Debug.Log("click");
    }


    /// <summary>
    /// Ignored while GameController.isCouldClick is false, so input can be blocked for every circle
    /// at once.
    /// </summary>
    void OnMouseDown()
    {
        if(GameController.GetGameController().isCouldClick)
        {
            MouseDown();
        }
    }

    private void OnMouseEnter()
    {
        // Continues a trace when the pointer enters this circle with the left button held; does
        // nothing until a trace has started.
        if(GameController.GetGameController().isStarting && Input.GetMouseButton(0) && GameController.GetGameController().isCouldClick)
        {
            NewConnectJudgment();
        }
    }

    public void MouseDown()
    {
        //第一次モーダット
        if (!GameController.GetGameController().isStarting && ! GameController.GetGameController().isEnded)
        {
            // Marks the trace as started and resets connectingCircles to a list holding only this
            // circle.
            GameController.GetGameController().isStarting = true;
            GameController.GetGameController().connectingCircles = new List<CircleController>();
            GameController.GetGameController().connectingCircles.Add(this);

            //当前线初始化
            Vector3[] connectingLines = new Vector3[2];
            // The start point is this circle moved one unit along z; the loose end follows the
            // pointer in world space at z = 99.
            connectingLines[0] = transform.position;
            connectingLines[0].z += 1;
            connectingLines[1] = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            connectingLines[1].z = 99f;
            GameController.GetGameController().currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().SetPositions(connectingLines);

            //完成済み該の初始化
            int index = GameController.GetGameController().currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().positionCount;
            // Appends this circle as one more point of the completed-line renderer; with
            // positionCount 0 it becomes point 0.
            GameController.GetGameController().currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().positionCount = index + 1;
            GameController.GetGameController().currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().SetPosition(index, connectingLines[0]);
        }
        //２回目モーダット
        if (GameController.GetGameController().isStarting)
        {
            // Also runs on the first press, right after the setup above, so the pressed circle is
            // checked like any entered circle.
            NewConnectJudgment();
        }
    }

    public void NewConnectJudgment()
    {

        bool isForward = false;
        bool isBackward = false;

        //正方向の出来しているかどうかチエクー
        LineModel lineModel = LineModel.GetLineModel(GameController.GetGameController().GetStartingCircleController().transform.position, transform.position);
        // Both ends are shifted by 1 in z before the lookup in lineModels.
        lineModel.leftPostion.z += 1;
        lineModel.rightPostion.z += 1;
        isForward = GameController.IsInArrayLineModel(GameController.GetGameController().currentLevelController.lineModels, lineModel);

        //逆方向の出来しているかどうかチエクー
        if (!isForward)
        {
            // The reversed segment is tried only when the forward one is not a level line, so
            // lineModel holds whichever orientation was tried last.
            lineModel = LineModel.GetLineModel(transform.position, GameController.GetGameController().GetStartingCircleController().transform.position);
            lineModel.leftPostion.z += 1;
            lineModel.rightPostion.z += 1;
            isForward = GameController.IsInArrayLineModel(GameController.GetGameController().currentLevelController.lineModels, lineModel);
        }

        //まだ結ばれていない
        isBackward = GameController.IsInArrayLineModel(GameController.GetGameController().currentLevelController.linkedLineModels, lineModel);
        
        // isBackward, computed just above, checks linkedLineModels only in that last orientation;
        // after a forward match, only the forward form is looked up. A move counts only when it is
        // a level line not yet linked.
        if (isForward && ! isBackward)
        {
            //新規連結完成済み該のID取得
            List<GameObject> gameObjects = GameController.GetGameController().currentLevelController.linkedLineObjects;

            //前１つの線の終点の取得
            Vector3 lastPosition = Vector3.zero;
            // The new segment starts where the previous drawn segment ended, or at the first point
            // of the completed-line renderer when nothing has been drawn yet.
            if (gameObjects.Count > 0)
            {
                lastPosition = gameObjects[gameObjects.Count - 1].GetComponent<LineRenderer>().GetPosition(1);
            }
            else
            {
                lastPosition = GameController.GetGameController().currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().GetPosition(0);
            }
            lastPosition.z += 1;

            //新規連結ライン作成
            GameObject newGo = new GameObject("ConnectedLine");
            gameObjects.Add(newGo);
            newGo.transform.SetParent(GameController.GetGameController().currentBackgroundLevelController.gameObject.transform);

            //ラインーレンダラー取得
            LineRenderer newLineRenderer = newGo.AddComponent<LineRenderer>();
            // Color components are written on the 0 to 255 scale and divided by 255 into Unity's 0
            // to 1 range.
            newLineRenderer.startColor = new Color(18f / 255, 163f / 255, 230f / 255);
            newLineRenderer.endColor = new Color(18f / 255, 163f / 255, 230f / 255);
            newLineRenderer.startWidth = GameController.lineWidth;
            newLineRenderer.endWidth = GameController.lineWidth;
            newLineRenderer.material = new Material(Shader.Find("UI/Default"));

            newLineRenderer.positionCount = 2;
            newLineRenderer.SetPosition(0, lastPosition);
            // Points are local to the new object, which is parented under the background level
            // controller's object.
            newLineRenderer.useWorldSpace = false;

            Vector3 pos = transform.position;
            pos.z += 1;
            newLineRenderer.SetPosition(1, pos);

            //连结した圆がトレース済み配列に追加
            GameController.GetGameController().connectingCircles.Add(this);
            // Records the accepted segment, so the same segment in the same orientation is
            // rejected next time.
            GameController.GetGameController().currentLevelController.linkedLineModels.Add(lineModel);

            // Completion test of one drawn object per level line: a level with 5 lineModels
            // completes on the fifth accepted segment.
            if (gameObjects.Count == GameController.GetGameController().currentLevelController.lineModels.Length)
            {
                if(GameController.GetGameController().isEndlessMode)
                {
                    GameController.GetGameController().UpdateMaxEndlessLevelIndex();
                }

                if (GameController.isVIP)
                {
                    GameController.GetGameController().popUpsVipObject.SetActive(true);
                    GameController.GetGameController().popUpsVipObject.GetComponent<PopUpsController>().StartShow();
                }
                else
                {
                    GameController.GetGameController().popUpsObject.SetActive(true);
                    GameController.GetGameController().popUpsObject.GetComponent<PopUpsController>().StartShow();

                    // Coins are paid only outside endless mode and only while the stored clear
                    // index is below levelIndex + 2; the reward is 2 coins for an even levelIndex
                    // and 3 for an odd one.
                    if (!GameController.GetGameController().isEndlessMode && GameController.GetGameController().ClearLevelIndex() < (GameController.levelIndex + 2))
                    {
                        GameController.GetGameController().popUpsObject.GetComponent<PopUpsController>().showRewardView.SetActive(true);
                        if (GameController.levelIndex % 2 == 0)
                        {
                            AdvertisingAllianceController.coinsNumber += 2;
                            GameController.GetGameController().popUpsObject.GetComponent<PopUpsController>().showRewardView.transform.Find("RewardCoinsNumberText").GetComponent<Text>().text = 2.ToString();
                        }
                        else
                        {
                            AdvertisingAllianceController.coinsNumber += 3;
                            GameController.GetGameController().popUpsObject.GetComponent<PopUpsController>().showRewardView.transform.Find("RewardCoinsNumberText").GetComponent<Text>().text = 3.ToString();
                        }
                        FindObjectOfType<AdvertisingAllianceController>().SaveCoinsNumber();
                        // Raising the clear index to levelIndex + 2 blocks a second payout: for
                        // levelIndex 4, a stored 5 pays 2 coins and becomes 6, and a replay then
                        // fails 6 < 6.
                        GameController.GetGameController().SetClearLevelIndex(GameController.levelIndex + 2);
                    }
                    else
                    {
                        GameController.GetGameController().popUpsObject.GetComponent<PopUpsController>().showRewardView.SetActive(false);
                    }
                }

            }
        }
    }

    /// <summary>
    /// Builds a flat ring mesh on this object between an inner and an outer circle around
    /// centerCircle; it adds a MeshFilter and a MeshRenderer each time it runs.
    /// </summary>
    private void DrawRing(float radius, float innerRadius, int segments, Vector3 centerCircle)
    {

        gameObject.AddComponent<MeshFilter>();
        gameObject.AddComponent<MeshRenderer>();

        gameObject.GetComponent<MeshRenderer>().material = mat;
        Vector3[] vertices = new Vector3[segments * 2];
        float angle = (Mathf.PI * 2) / segments;
        float curAngle = 0;
        // Each step stores an inner vertex at an even index and the outer one right after it, so
        // segments 4 gives 8 vertices.
        for (int i = 0; i < vertices.Length; i += 2)
        {
            float x = Mathf.Cos(curAngle);
            float y = Mathf.Sin(curAngle);
            vertices[i] = new Vector3(x * innerRadius + centerCircle.x, y * innerRadius + centerCircle.y, 0);
            vertices[i + 1] = new Vector3(x * radius + centerCircle.x, y * radius + centerCircle.y, 0);
            curAngle += angle;
        }

        int[] triangles = new int[segments * 6];
        //図形の塗りっぽいコード
        int n = 0;
        int offset = 0;
        // Two triangles per quad join each inner/outer pair to the next one; the modulo wraps the
        // last quad to the first pair, e.g. with 8 vertices, offset 6 uses 6, 7, 1 and 0.
        while (n < (segments * 6))
        {
            triangles[n] = offset;
            triangles[n + 1] = (offset + 1) % vertices.Length;
            triangles[n + 2] = (offset + 3) % vertices.Length;
            triangles[n + 3] = offset;
            triangles[n + 4] = (offset + 3) % vertices.Length;
            triangles[n + 5] = (offset + 2) % vertices.Length;
            n += 6;
            offset += 2;
        }

        Mesh mesh = GetComponent<MeshFilter>().mesh;
        mesh.Clear();
        mesh.vertices = vertices;
        mesh.triangles = triangles;
    }
}
