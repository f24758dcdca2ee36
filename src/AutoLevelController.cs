/*
 * Builds endless-mode levels at run time by scattering nodes in a fixed rectangle and then
 * choosing a random path of lines through them. LevelModel.InsModel places nodes one at a time and
 * rejects candidates that IsCollisionOtherPoint finds too close to earlier chain segments. Its
 * LoadLineModels then closes the chain into a loop and extends it with GetNextPointIndex. Load
 * takes the oldest model queued in GameController.levelModelDics for the current mode, or builds
 * one on the spot. It passes the positions and index path to the base class, which turns them into
 * line models and scene objects. RefreshLevel tears the level down, empties that queue and reloads
 * after three seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AutoLevelController : BaseLevelController
{
    /// <summary>
    /// An interval on one axis. InsModel only creates intervals whose start is no greater than
    /// their end, and each free-space list holds disjoint intervals.
    /// </summary>
    public class RangeFloat
    {
        public float start;
        public float end;

        public RangeFloat(float start, float end)
        {
            this.start = start;
            this.end = end;
        }
    }
    /// <summary>
    /// One generated level: the node positions plus the index path of lines. Instances come from
    /// InsModel, and Load reads the public fields.
    /// </summary>
    public class LevelModel
    {
        /// <summary>
        /// Node indices in drawing order. Each adjacent pair is one line, so n entries give n - 1
        /// lines.
        /// </summary>
        public List<int> connectCircleIndexs;
        public Vector3[] circlePoss;
        private int circleCount;
        private int endlessModeNumber;
        private int levelIndex;
        /// <summary>
        /// Both GetRandom overloads use this generator, and it is passed to GetNextPointIndex, so
        /// one model draws all its choices from it.
        /// </summary>
        public System.Random random;

        /// <summary>
        /// The returned model may have fewer nodes than planned. Placement stops at the first node
        /// that cannot be placed and keeps only the nodes already found.
        /// </summary>
        public static LevelModel InsModel(int endlessModeNumber, int levelIndex)
        {
            List<Vector3> trueCirclePoss = new List<Vector3>();
            LevelModel levelModel = new LevelModel();
            levelModel.endlessModeNumber = endlessModeNumber;
            levelModel.levelIndex = levelIndex;
            levelModel.random = new System.Random();
            List<RangeFloat> rangeXs = new List<RangeFloat>();
            rangeXs.Add(new RangeFloat(minX, maxX));
            List<RangeFloat> rangeYs = new List<RangeFloat>();
            rangeYs.Add(new RangeFloat(minY, maxY));
            // The difficulty step rises every five levels and caps at 5. For example, levelIndex
            // 12 gives 2, so mode 0 plans 8 nodes and mode 1 plans 13; levelIndex 40 still gives
            // 5.
            int index = levelIndex / 5;
            if (index > 5)
            {
                index = 5;
            }
            // A mode number other than 0, 1 or 2 leaves circleCount at 0, so no nodes are placed.
            if (endlessModeNumber == 0)
            {
                levelModel.circleCount = index + 6;
            }
            else if (endlessModeNumber == 1)
            {
                levelModel.circleCount = index + 11;
            }
            else if (endlessModeNumber == 2)
            {
                // The int overload includes its upper bound, so this plans 11 to 15 nodes.
                levelModel.circleCount = levelModel.GetRandom(11, 15);
            }
            levelModel.circlePoss = new Vector3[levelModel.circleCount];
            //尝试随机找点的次数
            int maxTryFindPointCount = 5;
            // Each pass places node i or gives up. Free space is tracked per axis: rangeXs and
            // rangeYs hold the x and y intervals that no earlier node has claimed.
            for (int i = 0; i < levelModel.circlePoss.Length; i++)
            {
                // The node before used up the last range of an axis: placement stops as below.
                if (rangeXs.Count == 0 || rangeYs.Count == 0)
                {
                    Debug.LogWarning("查找失败");
                    break;
                }
                int rangeXIndex = 0;
                int rangeYIndex = 0;
                levelModel.circlePoss[i] = new Vector3(0, 0, GameController.circleZ);
                // Sorting puts the widest interval first, so the first attempt for each node uses
                // the widest free x and y intervals.
                rangeXs = SortRangesByDistance(rangeXs);
                rangeYs = SortRangesByDistance(rangeYs);
                Vector3 circlePos;
                RangeFloat rangeX = rangeXs[rangeXIndex];
                RangeFloat rangeY = rangeYs[rangeYIndex];
                // A grid walk over the same two intervals, used once the random tries are spent.
                IEnumerator<Vector3> enumerator = ContinueGetPointPos(rangeX, rangeY);
                int findPointCount = 0;
                bool isFindFailure = false;
                while (true)
                {
                    bool isPassTest = true;
                    // The first five candidates are random; later ones come from the grid walk.
                    // Current is valid by then because MoveNext was called when the fifth random
                    // try failed.
                    if (findPointCount < maxTryFindPointCount)
                    {
                        circlePos = new Vector3(levelModel.GetRandom(rangeX.start, rangeX.end), levelModel.GetRandom(rangeY.start, rangeY.end), GameController.circleZ);
                    }
                    else
                    {
                        circlePos = enumerator.Current;
                    }
                    //检测是否和已有点相交
                    for (int j = 0; j < i - 1; j++)
                    {
                        // First test: the candidate must not lie near the chain segment from node
                        // j to node j + 1.
                        Vector3 startPos = levelModel.circlePoss[j];
                        Vector3 endPos = levelModel.circlePoss[j + 1];
                        if (IsCollisionOtherPoint(startPos, endPos, circlePos))
                        {
                            isPassTest = false;
                            break;
                        }

                        // Second test: the new segment from the previous node to the candidate
                        // must not pass near node j.
                        startPos = levelModel.circlePoss[i - 1];
                        endPos = circlePos;
                        Vector3 otherPos = levelModel.circlePoss[j];
                        if (IsCollisionOtherPoint(startPos, endPos, otherPos))
                        {
                            isPassTest = false;
                            break;
                        }
                    }
                    // The last node also closes the loop back to node 0, so that closing segment
                    // is tested against every placed node.
                    if (i == levelModel.circlePoss.Length - 1)
                    {
                        for (int j = 0; j < i; j++)
                        {
                            Vector3 startPos = levelModel.circlePoss[0];
                            Vector3 endPos = circlePos;
                            Vector3 otherPos = levelModel.circlePoss[j];
                            if (IsCollisionOtherPoint(startPos, endPos, otherPos))
                            {
                                isPassTest = false;
                                break;
                            }
                        }
                    }
                    if (isPassTest)
                    {
                        break;
                    }
                    else
                    {
                        findPointCount++;
                        // The grid walk advances only after the random tries are spent. When the
                        // walk is exhausted for this pair of intervals, the code switches to
                        // another pair.
                        if (findPointCount >= maxTryFindPointCount && !enumerator.MoveNext())
                        {
                            // Moves to the next-widest x or y interval, alternating axes while
                            // both have intervals left: from indexes (0,0), x goes to 1, then y
                            // goes to 1, then x goes to 2. An index past the end of its list pins
                            // that axis to its last interval.
                            if (rangeXIndex >= rangeXs.Count && rangeYIndex < rangeYs.Count)
                            {
                                rangeYIndex++;
                            }
                            else if (rangeXIndex < rangeXs.Count && rangeYIndex >= rangeYs.Count)
                            {
                                rangeXIndex++;
                            }
                            else if (rangeXIndex <= rangeYIndex)
                            {
                                rangeXIndex++;
                            }
                            else
                            {
                                rangeYIndex++;
                            }
                            // Both axes are exhausted, so this node cannot be placed and the outer
                            // loop stops as well.
                            if (rangeXIndex >= rangeXs.Count && rangeYIndex >= rangeYs.Count)
                            {
                                Debug.LogWarning("查找失败");
                                isFindFailure = true;
                                break;
                            }
                            else
                            {
                                // Resetting the counter gives the new interval pair five random
                                // tries before its grid walk.
                                findPointCount = 0;
                                if (rangeXIndex >= rangeXs.Count)
                                {
                                    rangeX = rangeXs[rangeXs.Count - 1];
                                }
                                else
                                {
                                    rangeX = rangeXs[rangeXIndex];
                                }
                                if (rangeYIndex >= rangeYs.Count)
                                {
                                    rangeY = rangeYs[rangeYs.Count - 1];
                                }
                                else
                                {
                                    rangeY = rangeYs[rangeYIndex];
                                }
                                enumerator = ContinueGetPointPos(rangeX, rangeY);
                            }
                        }
                    }
                }
                if (isFindFailure)
                {
                    break;
                }
                // trueCirclePoss collects only placed nodes; circlePoss keeps its planned length
                // until the end.
                trueCirclePoss.Add(circlePos);
                levelModel.circlePoss[i] = circlePos;
                //添加可以放点的范围，切割掉左右多余的点
                rangeXs.Remove(rangeX);
                // The used x interval is replaced by the parts lying more than pointDistance / 2
                // from the node. For example, with pointDistance 0.5, interval [-2.4, 2.4] and
                // node x 0.3 leave [-2.4, 0.05] and [0.55, 2.4]. Candidates always come from these
                // disjoint intervals, so every later node's x is at least 0.25 from every earlier
                // node's x.
                if (rangeX.start <= circlePos.x - pointDistance / 2)
                {
                    rangeXs.Add(new RangeFloat(rangeX.start, circlePos.x - pointDistance / 2));
                }
                if (rangeX.end >= circlePos.x + pointDistance / 2)
                {
                    rangeXs.Add(new RangeFloat(circlePos.x + pointDistance / 2, rangeX.end));
                }
                //添加可以放点的范围，切割掉上下多余的点
                rangeYs.Remove(rangeY);
                // The same split on the y axis keeps node y values at least 0.25 apart too.
                if (rangeY.start <= circlePos.y - pointDistance / 2)
                {
                    rangeYs.Add(new RangeFloat(rangeY.start, circlePos.y - pointDistance / 2));
                }
                if (rangeY.end >= circlePos.y + pointDistance / 2)
                {
                    rangeYs.Add(new RangeFloat(circlePos.y + pointDistance / 2, rangeY.end));
                }
            }
            // Shrinks the result to the nodes actually placed, along with the count that
            // LoadLineModels uses.
            levelModel.circlePoss = trueCirclePoss.ToArray();
            levelModel.circleCount = trueCirclePoss.Count;
            levelModel.LoadLineModels();
            return levelModel;
        }

        /// <summary>
        /// Builds the path: every node in placement order, back to node 0, then extra random steps
        /// from the path's current end.
        /// </summary>
        private void LoadLineModels()
        {
            int gearIndex = levelIndex / 5;
            if (gearIndex > 5)
            {
                gearIndex = 5;
            }
            // The number of extra steps grows with the same capped step as the node count, using
            // integer division. For example, 8 nodes at step 2 give 4 + (8 + 4) * 2 / 5 = 4 + 4 =
            // 8 extra steps; at step 0 it is 4.
            int circleDoubles = circleCount / 2 + (circleCount + circleCount / 2) * gearIndex / 5;
            connectCircleIndexs = new List<int>();
            for (int i = 0; i < circlePoss.Length; i++)
            {
                connectCircleIndexs.Add(i);
            }
            connectCircleIndexs.Add(0);
            for (int i = 0; i < circleDoubles; i++)
            {
                // Each step starts from the last index, so the path stays one continuous stroke.
                int index = GetNextPointIndex(connectCircleIndexs.ToArray(),
                    connectCircleIndexs[connectCircleIndexs.Count - 1],
                    circlePoss,
                    this);
                if (index != -1)
                {
                    connectCircleIndexs.Add(index);
                }
                else
                {
                    // Stops when no node can be reached from the current end, so the path may hold
                    // fewer extra steps than planned.
                    Debug.LogWarning("没有可以连的了");
                    break;
                }
            }
        }

        /// <summary>
        /// Includes end: GetRandom(11, 15) returns 11 through 15.
        /// </summary>
        public int GetRandom(int start, int end)
        {
            return random.Next(start, end + 1);
        }

        /// <summary>
        /// Maps NextDouble's [0, 1) onto [start, end).
        /// </summary>
        public float GetRandom(float start, float end)
        {
            float value = (float)random.NextDouble();
            value = value * (end - start) + start;
            return value;
        }
    }

    private int circleCount;
    /// <summary>
    /// Restarts endless play from level 0 on the current mode. It stops pending invokes on the
    /// background controller, clears connecting circles, destroys this level's objects and replaces
    /// the mode's queue of prepared models with an empty list. The reload runs three seconds later
    /// through InvokeController while the loading screen shows.
    /// </summary>
    public void RefreshLevel()
    {
        GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
        GameController.GetGameController().removeAllConnectingCircleController();
        DestroyLevel();
        GameController.levelIndex = 0;
        GameController.GetGameController().RefreshEndlessLevelIndex();
        GameController.GetGameController().levelModelDics.Remove(GameController.endlessModeNumber);
        GameController.GetGameController().levelModelDics.Add(GameController.endlessModeNumber, new List<LevelModel>());
        GameObject.FindObjectOfType<SceneManagerController>().loadingObject.GetComponent<LoadingController>().ShowAndLaterHide();
        GameObject.FindObjectOfType<InvokeController>().AddInvokeModel(new InvokeController.CustomInvokeModel(Time.time + 3, RefreshLevelThreeSecond));
    }

    /// <summary>
    /// Loads the next level only if the mode's queue holds a model by now. With an empty queue, it
    /// calls Util.SimulationLevelBackButtonClicked instead of generating one.
    /// </summary>
    private void RefreshLevelThreeSecond()
    {
        if (GameController.GetGameController().levelModelDics[GameController.endlessModeNumber].Count > 0)
        {
            Load(GameController.GetGameController().currentBackgroundLevelController, GameController.levelIndex);
        }
        else
        {
            Util.SimulationLevelBackButtonClicked();
        }
    }

    /// <summary>
    /// Queued models are used oldest first; InsModel builds one when none is queued.
    /// </summary>
    public override void Load(LevelController levelController, int levelIndex)
    {
        List<LevelModel> levelModels = GameController.GetGameController().levelModelDics[GameController.endlessModeNumber];
        LevelModel levelModel;
        if (levelModels.Count > 0)
        {
            levelModel = levelModels[0];
            levelModels.RemoveAt(0);
        }
        else
        {
            levelModel = LevelModel.InsModel(GameController.endlessModeNumber, levelIndex);
        }
        // circles is sized to the placed nodes, which can be fewer than planned, and CompLine
        // fills it with one object per position.
        circlePoss = levelModel.circlePoss;
        circles = new GameObject[circlePoss.Length];
        IntsToLineModels(levelModel.connectCircleIndexs.ToArray());
        CompLine(levelController, levelIndex);
    }

    /// <summary>
    /// Works on this controller's own circlePoss: a closed loop plus up to circleCount / 2 random
    /// extra steps, written straight into lineModels. GetNextPointIndex gets no model here, so each
    /// call makes its own generator.
    /// </summary>
    private void LoadLineModels()
    {
        int circleDoubles = circleCount / 2;
        List<int> circleIndexs = new List<int>();
        for (int i = 0; i < circlePoss.Length; i++)
        {
            circleIndexs.Add(i);
        }
        circleIndexs.Add(0);
        for (int i = 0; i < circleDoubles; i++)
        {
            int index = GetNextPointIndex(circleIndexs.ToArray(), circleIndexs[circleIndexs.Count - 1], circlePoss);
            if (index != -1)
            {
                circleIndexs.Add(index);
            }
            else
            {
                break;
            }
        }
        IntsToLineModels(circleIndexs.ToArray());
    }

    /// <summary>
    /// 获得范围最大的值
    /// </summary>
    private RangeFloat GetMaxDistanceRange(List<RangeFloat> rangeFloats)
    {
        // Returns the widest interval in the list. The first one wins ties, and an empty list
        // gives null.
        RangeFloat result = null;
        float maxDistance = -1;
        foreach (RangeFloat rangeFloat in rangeFloats)
        {
            if (result == null)
            {
                result = rangeFloat;
                maxDistance = rangeFloat.end - rangeFloat.start;
            }
            else
            {
                float distance = rangeFloat.end - rangeFloat.start;
                if (distance > maxDistance)
                {
                    result = rangeFloat;
                    maxDistance = distance;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Sorts in place and returns the same list, so the caller's list is reordered too.
    /// </summary>
    private static List<RangeFloat> SortRangesByDistance(List<RangeFloat> rangeFloats)
    {
        rangeFloats.Sort(CompareByDistance);
        return rangeFloats;
    }

    /// <summary>
    /// Orders intervals widest first by comparing y's width to x's, and sorts null entries after
    /// all others. For example, widths 1.2 and 3.0 put the 3.0 interval first.
    /// </summary>
    public static int CompareByDistance(RangeFloat x, RangeFloat y)
    {
        if (x == null)
        {
            if (y == null)
            {
                return 0;
            }
            else
            {
                return 1;
            }
        }
        else
        {
            if (y == null)
            {
                return -1;
            }
            else
            {
                return (y.end - y.start).CompareTo(x.end - x.start);
            }
        }
    }

    /// <summary>
    /// 获取当前点的下一个点的索引-1是无法延长
    /// </summary>
    private static int GetNextPointIndex(int[] connectCircleIndexs, int startIndex, Vector3[] circlePoss, LevelModel levelModel = null)
    {
        // Without a model, a fresh generator is made for this call only.
        if (levelModel == null)
        {
            levelModel = new LevelModel();
            levelModel.random = new System.Random();
        }
        // Candidates are all nodes except the start and any node already joined to it by a line in
        // either direction, so no line is drawn twice.
        List<int> unusedIndex = new List<int>();
        //开始假设可以连接所有的点
        for (int i = 0; i < circlePoss.Length; i++)
        {
            unusedIndex.Add(i);
        }
        //剔除出不可连的点
        List<int> allAwayIndex = new List<int>();
        allAwayIndex.Add(startIndex);
        // Scans adjacent pairs of the path. For example, path 0,1,2,0 with start 0 excludes 0, 1
        // and 2.
        for (int i = 0; i < connectCircleIndexs.Length - 1; i++)
        {
            if (connectCircleIndexs[i] == startIndex)
            {
                allAwayIndex.Add(connectCircleIndexs[i + 1]);
            }
            if (connectCircleIndexs[i + 1] == startIndex)
            {
                allAwayIndex.Add(connectCircleIndexs[i]);
            }
        }
        foreach (int index in allAwayIndex)
        {
            unusedIndex.Remove(index);
        }
        //剔除和其它点相交的点
        foreach (int index in unusedIndex)
        {
            Vector3 startPos = circlePoss[startIndex];
            Vector3 endPos = circlePoss[index];
            // A candidate is dropped if its segment from the start passes near any other node.
            // Removal waits until after the loop because unusedIndex is being enumerated.
            for (int i = 0; i < circlePoss.Length; i++)
            {
                if (i == index)
                    continue;
                Vector3 otherPos = circlePoss[i];
                if (IsCollisionOtherPoint(startPos, endPos, otherPos))
                {
                    allAwayIndex.Add(index);
                    break;
                }
            }
        }
        foreach (int index in allAwayIndex)
        {
            unusedIndex.Remove(index);
        }
        if (unusedIndex.Count == 0)
        {
            return -1;
        }
        else
        {
            // Picks uniformly among the remaining candidates.
            return unusedIndex[levelModel.GetRandom(0, unusedIndex.Count - 1)];
        }
    }

    /// <summary>
    /// Reports whether otherPos lies strictly inside the axis-aligned box spanned by the segment
    /// and within pointToLineDistance of the segment's line.
    /// </summary>
    private static bool IsCollisionOtherPoint(Vector3 startPos, Vector3 endPos, Vector3 otherPos)
    {
        bool isRangeX = false;
        bool isRangeY = false;
        if (endPos.x > startPos.x)
        {
            if (otherPos.x > startPos.x && otherPos.x < endPos.x)
            {
                isRangeX = true;
            }
        }
        else
        {
            if (otherPos.x < startPos.x && otherPos.x > endPos.x)
            {
                isRangeX = true;
            }
        }
        if (endPos.y > startPos.y)
        {
            if (otherPos.y > startPos.y && otherPos.y < endPos.y)
            {
                isRangeY = true;
            }
        }
        else
        {
            if (otherPos.y < startPos.y && otherPos.y > endPos.y)
            {
                isRangeY = true;
            }
        }

        // The box test needs otherPos.x strictly between the ends, so endPos.x differs from
        // startPos.x and the angle math below never divides by zero. An endpoint itself never
        // counts as a hit.
        if (isRangeX == false || isRangeY == false)
        {
            return false;
        }

        // The perpendicular distance is sin(angle difference) times the distance to the point.
        // Atan drops the quadrant, but the box test puts otherPos on the same side of startPos as
        // endPos on both axes. For example, start (0,0), end (2,2) and other (1,1.2) give 45° and
        // about 50.2°; sin 5.2° is about 0.091, times 1.562 gives about 0.14, which is below 0.3,
        // so it is a hit.
        float lineAngle = Mathf.Atan((endPos.y - startPos.y) / (endPos.x - startPos.x)) * 180 / Mathf.PI;
        float otherAngle = Mathf.Atan((otherPos.y - startPos.y) / (otherPos.x - startPos.x)) * 180 / Mathf.PI;
        float distance = Mathf.Sin(Mathf.Abs(otherAngle - lineAngle) * Mathf.PI / 180) * Mathf.Abs(Mathf.Sqrt((otherPos.y - startPos.y) * (otherPos.y - startPos.y) + (otherPos.x - startPos.x) * (otherPos.x - startPos.x)));
        if (distance < pointToLineDistance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Walks a grid with 0.05 spacing, row by row: x runs from rangeX.start to rangeX.end, then y
    /// steps up and x restarts. For example, x in [0, 0.1] yields 0, 0.05 and 0.1 on each row. The
    /// walk ends once y passes rangeY.end.
    /// </summary>
    private static IEnumerator<Vector3> ContinueGetPointPos(RangeFloat rangeX, RangeFloat rangeY)
    {
        int xIndex = 0;
        int yIndex = 0;
        while (true)
        {
            float x = rangeX.start + xIndex * 0.05f;
            float y = rangeY.start + yIndex * 0.05f;
            if (x > rangeX.end)
            {
                xIndex = 0;
                yIndex++;
                x = rangeX.start + xIndex * 0.05f;
                y = rangeY.start + yIndex * 0.05f;
            }
            if (y > rangeY.end)
            {
                break;
            }
            yield return new Vector3(x, y, GameController.circleZ);
            xIndex++;
        }

    }

    /// <summary>
    /// Logs the values separated by commas. It needs at least one element because the last one is
    /// always read.
    /// </summary>
    private void LogInts(int[] ints)
    {
        string result = string.Empty;
        for (int i = 0; i < ints.Length - 1; i++)
        {
            result += ints[i];
            result += ", ";
        }
        result += ints[ints.Length - 1];
        Debug.Log(result);
    }

    /// <summary>
    /// Public entry to the private collision test, with the same arguments and result.
    /// </summary>
    public bool Test(Vector3 startPos, Vector3 endPos, Vector3 otherPos)
    {
        return IsCollisionOtherPoint(startPos, endPos, otherPos);
    }

    //圆的半径
    static float radius = 2;
    //最小X坐标
    static float minX = -2.4f;
    //最大X坐标
    static float maxX = 2.4f;
    //最小Y坐标
    static float minY = -2.6f;
    //最大Y坐标
    static float maxY = 2.6f;
    //两个节点的最小值
    static float pointDistance = 0.50f;
    //点可接线的范围
    static float pointToLineDistance = 0.3f;
}
