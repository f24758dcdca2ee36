/*
 * Runs the play scene of a puzzle where the player drags a line from circle to circle, and also
 * lays out the level-choice screen. GameController keeps itself in a static field so level classes
 * can reach it. Each level pairs a LevelController prefab instance, which holds the line
 * renderers, with a BaseLevelController chosen by InitLevel. Update draws the rubber-band line
 * from the last connected circle to the pointer. A repeating timer fills three pools of generated
 * endless levels on worker threads. Progress, bought answers, VIP status and endless high-water
 * marks are kept in PlayerPrefs.
 */
using System.Collections;
using System;
using System.Threading;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so it is null until this component has started; GetGameController returns
    /// it.
    /// </summary>
    public static GameController gameController;
    public GameObject refreshLevelButton;
    public GameObject refreshButton;
    public GameObject promptButton;
    public GameObject circleAnoModel;
    public GameObject controlledCircle;
    public GameObject level;
    public GameObject popUpsObject;
    public GameObject popUpsVipObject;
    public GameObject buyAnswerWindow;
    public GameObject resetLevelWindow;
    public GameObject watchAdVideoWindow;
    public GameObject storeWindow;
    public GameObject tutorialWindow;
    public GameObject levelTitle;
    public GameObject gameSceneWindow;
    public LevelController currentBackgroundLevelController;
    public BaseLevelController currentLevelController;
    /// <summary>
    /// Circles joined so far in order; the last entry is where the rubber-band line starts.
    /// </summary>
    public List<CircleController> connectingCircles;
    public bool isStarting;
    public bool isEnded;
    public bool isClicked = true;
    public bool isCouldClick = true;
    public static float circleZ = 98;
    public static int maxLevel = 50;
    /// <summary>
    /// Zero-based and static, so it outlives a scene reload; the title and InitLevel show it plus
    /// one.
    /// </summary>
    public static int levelIndex;
    /// <summary>
    /// Visible world width, set by startLoadLevel.
    /// </summary>
    public float worldPointWidth;
    public static float lineWidth = 0.1f;
    public bool isEndlessMode = false;
    public static int endlessModeNumber;
    public static bool isVIP = false;
    /// <summary>
    /// Keyed by endless mode; filled by StartThreadLoadLevel.
    /// </summary>
    public Dictionary<int, List<AutoLevelController.LevelModel>> levelModelDics;
    public List<AutoLevelController.LevelModel> levelModels;
    /// <summary>
    /// Set before a generation thread starts and cleared by that thread when it ends, so each timer
    /// tick starts at most one thread.
    /// </summary>
    public bool isLoadingLevel = false;
    /// <summary>
    /// The three endless index properties read PlayerPrefs on every access and default to 0;
    /// UpdateMaxEndlessLevelIndex and RefreshEndlessLevelIndex write them.
    /// </summary>
    public int currentEasyEndlessLevelIndex
    {
        get
        {
            return PlayerPrefs.GetInt("currentEasyEndlessLevelIndex", 0);
        }
    }

    public int currentHardEndlessLevelIndex
    {
        get
        {
            return PlayerPrefs.GetInt("currentHardEndlessLevelIndex", 0);
        }
    }
    public int currentLimitTimeEndlessLevelIndex
    {
        get
        {
            return PlayerPrefs.GetInt("currentLimitTimeEndlessLevelIndex", 0);
        }
    }

    public bool isHaveEasyEndless
    {
        get
        {
            return Util.GetBool("isHaveEasyEndless", false);
        }
        set
        {
            Util.SetBool("isHaveEasyEndless", value);
        }
    }
    public bool isHaveHardEndless
    {
        get
        {
            return Util.GetBool("isHaveHardEndless", false);
        }
        set
        {
            Util.SetBool("isHaveHardEndless", value);
        }
    }
    public bool isHaveLimitTimeEndless
    {
        get
        {
            return Util.GetBool("isHaveLimitTimeEndless", false);
        }
        set
        {
            Util.SetBool("isHaveLimitTimeEndless", value);
        }
    }
    public static int nextLevelClickedCount = 0;
    public static bool isDebug = false;
    /// <summary>
    /// Sets the singleton, resets saved data when isDebug is on, creates the pools, starts the pool
    /// timer, then loads VIP status, the cleared-level mark (default 1) and bought answers from
    /// PlayerPrefs.
    /// </summary>
    void Start()
    {
        gameController = this;
        //游戏开始启动线程
        if (isDebug)
            PlayerPrefs.DeleteAll();
        levelModelDics = new Dictionary<int, List<AutoLevelController.LevelModel>>();
        // One pool per endless mode (0 easy, 1 hard, 2 limit time); StartThreadLoadLevel fills
        // them by these keys.
        levelModelDics.Add(0, new List<AutoLevelController.LevelModel>());
        levelModelDics.Add(1, new List<AutoLevelController.LevelModel>());
        levelModelDics.Add(2, new List<AutoLevelController.LevelModel>());
        // Calls StartThreadLoadLevel at once and then every half second for the life of this
        // component.
        InvokeRepeating("StartThreadLoadLevel", 0f, 0.5f);
        if (PlayerPrefs.GetInt("isVIP", 0).Equals(0))
        {
            isVIP = false;
        }
        else
        {
            isVIP = true;
            // VIP players never see the store button.
            FindObjectOfType<MainController>().storeButton.SetActive(false);
        }
        clearLevelIndex = PlayerPrefs.GetInt("clearLevelIndex", 1);
        boughtLevelIndexs = Util.LoadListInt("boughtLevelIndexs");
    }

    void Update()
    {
        // Substring(6) skips the six characters of "level " and parses the number. The text is
        // rewritten only when it differs; for example, levelIndex 4 gives "level 5".
        if (int.Parse(levelTitle.GetComponent<TextMesh>().text.Substring(6)) != (levelIndex + 1))
        {
            levelTitle.GetComponent<TextMesh>().text = "level " + (levelIndex + 1);
        }
        if (currentBackgroundLevelController != null)
        {
            // Draws the drag line only while a chain has started, the level is not over, and the
            // mouse is held. isClicked and isCouldClick can block it.
            if (isStarting && Input.GetMouseButton(0) && !isEnded && isClicked && isCouldClick)
            {
                // Stops repeating invokes on the level object, such as the one-per-second
                // auto-solve in LevelController, once the player drags.
                currentBackgroundLevelController.CancelInvoke();
                currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().positionCount = 2;
                //给线的起始位置赋值
                Vector3 startPos = GetStartingCircleController().gameObject.transform.position;
                // The line sits at z 99, one unit behind the follower circle at circleZ (98).
                startPos.z = circleZ + 1;
                currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().SetPosition(0, startPos);
                //命令方块跟随鼠标位置
                Vector3 controlledCirclePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                controlledCirclePos.z = circleZ + 1;
                currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().SetPosition(1, controlledCirclePos);
                controlledCircle.SetActive(true);
                controlledCirclePos.z = circleZ;
                controlledCircle.transform.position = controlledCirclePos;
            }
            else if (!Input.GetMouseButton(0))
            {
                // Releasing the button sets isClicked back to true for the next press.
                isClicked = true;
            }
            // Hides the follower circle and the line whenever no chain is active or the level has
            // ended.
            if (!isStarting || isEnded)
            {
                controlledCircle.SetActive(false);
                currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().positionCount = 0;
            }
        }
    }

    /// <summary>
    /// Tops up any pool holding fewer than 3 levels. For example, with counts 3, 1 and 0, this tick
    /// starts a thread for mode 1. Mode 2 is skipped because isLoadingLevel is now true, and a
    /// later tick fills it.
    /// </summary>
    void StartThreadLoadLevel()
    {
        List<int> endlessModes = new List<int>();
        endlessModes.Add(0);
        endlessModes.Add(1);
        endlessModes.Add(2);
        foreach (int endlessMode in endlessModes)
        {
            if (levelModelDics[endlessMode].Count < 3 && !isLoadingLevel)
            {
                isLoadingLevel = true;
                Dictionary<string, int> endlessInfo = new Dictionary<string, int>();
                endlessInfo.Add("theEndlessModeNumber", endlessMode);
                // The saved endless index for that mode is passed so the generated level matches
                // the player's progress.
                endlessInfo.Add("endlessLevelIndex", GetEndlessLevelIndex(endlessMode));
                new Thread(new ParameterizedThreadStart(LoadLevel)).Start(endlessInfo);
            }
        }
    }

    /// <summary>
    /// Runs on a worker thread: builds one level model from the mode and index, adds it to that
    /// mode's pool, then clears isLoadingLevel so the next tick may start another thread.
    /// </summary>
    void LoadLevel(object endlessInfo)
    {
        Debug.LogWarning("开始在子线程生成关卡");
        Dictionary<string, int> theEndlessInfo = (Dictionary<string, int>)endlessInfo;
        AutoLevelController.LevelModel levelModel = AutoLevelController.LevelModel.InsModel(theEndlessInfo["theEndlessModeNumber"], theEndlessInfo["endlessLevelIndex"]);
        levelModelDics[theEndlessInfo["theEndlessModeNumber"]].Add(levelModel);
        Debug.LogWarning("生成了一个随机关卡");
        isLoadingLevel = false;
    }

    /// <summary>
    /// Closed range of coordinates used by ContinueGetPointPos.
    /// </summary>
    class RangeFloat
    {
        public RangeFloat(float start, float end)
        {
            this.start = start;
            this.end = end;
        }
        public float start;
        public float end;
    }

    /// <summary>
    /// 不断的以0.05的间隔从小到大遍历每个坐标点
    /// </summary>
    IEnumerator<Vector3> ContinueGetPointPos(RangeFloat rangeX, RangeFloat rangeY)
    {
        // Walks the grid row by row: x grows in 0.05 steps within a row, and past rangeX.end it
        // resets while y moves up; the walk ends once y passes rangeY.end. z is circleZ.
        int xIndex = 0;
        // For example, with x from 0 to 0.12, a row yields x 0, 0.05 and 0.10. The next step,
        // 0.15, is past the end, so the walk wraps to the next row.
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
            yield return new Vector3(x, y, circleZ);
            xIndex++;
        }
    }

    /// <summary>
    /// Replaces the current level: destroys the old background object, resets the flags, measures
    /// the view, creates a fresh level prefab and lets the BaseLevelController for levelIndex fill
    /// it.
    /// </summary>
    public void startLoadLevel()
    {
        UpdateButtonPos();
        if (currentBackgroundLevelController != null)
        {
            Debug.Log("销毁");
            Destroy(currentBackgroundLevelController.gameObject);
            currentBackgroundLevelController = null;
        }
        InitProperty();
        connectingCircles = new List<CircleController>();
        Vector3 rightTopPos = Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, 0));
        // ScreenToWorldPoint of the right screen edge gives its world x. Doubling it gives the
        // view width when the camera is centred on x 0.
        worldPointWidth = (rightTopPos.x * 2);
        controlledCircle.SetActive(false);
        GameObject currentLevelObj = Instantiate(GetGameController().level, new Vector3(0, 0, 0), Quaternion.Euler(Vector3.zero));
        currentBackgroundLevelController = currentLevelObj.GetComponent<LevelController>();
        BaseLevelController level = InitLevel(levelIndex);
        level.Load(currentBackgroundLevelController, levelIndex);
        currentLevelController = level;
    }

    /// <summary>
    /// Also puts the static circleZ and maxLevel back to 98 and 50 in case other code changed them.
    /// </summary>
    private void InitProperty()
    {
        isStarting = false;
        isEnded = false;
        isClicked = true;
        isCouldClick = true;
        circleZ = 98;
        maxLevel = 50;
    }

    /// <summary>
    /// 删除上一个方块连接
    /// </summary>
    public void removeLastConnectingCircleController()
    {
        // Needs at least two circles so the starting circle stays in the chain. The last line
        // model, its line object and the last circle are removed together, so the three lists stay
        // the same length.
        if (connectingCircles.Count > 1)
        {
            currentLevelController.linkedLineModels.RemoveAt(currentLevelController.linkedLineModels.Count - 1);
            Destroy(currentLevelController.linkedLineObjects[currentLevelController.linkedLineObjects.Count - 1]);
            currentLevelController.linkedLineObjects.Remove(currentLevelController.linkedLineObjects[currentLevelController.linkedLineObjects.Count - 1]);
            connectingCircles.RemoveAt(connectingCircles.Count - 1);
            // Redraws the drag line from the new last circle. It fakes a pointer 5 pixels
            // down-left of that circle's screen position.
            Vector3 initPos = Camera.main.WorldToScreenPoint(GetStartingCircleController().gameObject.transform.position);
            initPos.x -= 5f;
            initPos.y -= 5f;
            clickBackgroundImage(initPos);
        }
    }
    /// <summary>
    /// 清除所有已连接的方块
    /// </summary>
    public void removeAllConnectingCircleController()
    {
        //删除线集合
        if (connectingCircles != null && connectingCircles.Count > 0)
        {
            currentLevelController.linkedLineModels = new List<LineModel>();
            foreach (GameObject line in currentLevelController.linkedLineObjects)
            {
                Destroy(line);
            }
            currentLevelController.linkedLineObjects = new List<GameObject>();
            currentBackgroundLevelController.compLines.GetComponent<LineRenderer>().positionCount = 0;
            //清除连接方块集合
            connectingCircles = new List<CircleController>();
            controlledCircle.SetActive(false);
            isStarting = false;
        }
    }
    /// <summary>
    /// Same drawing as in Update, but for a given screen point and with the line at circleZ rather
    /// than one unit behind it.
    /// </summary>
    private void clickBackgroundImage(Vector3 mousePos)
    {
        //控制正在连线的线可见
        currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().positionCount = 2;
        //给线的起始位置赋值
        Vector3 startPos = GetStartingCircleController().gameObject.transform.position;
        startPos.z = circleZ;
        currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().SetPosition(0, startPos);
        //命令方块跟随鼠标位置
        Vector3 controlledCirclePos = Camera.main.ScreenToWorldPoint(mousePos);
        controlledCirclePos.z = circleZ;
        currentBackgroundLevelController.activeLine.GetComponent<LineRenderer>().SetPosition(1, controlledCirclePos);
        controlledCircle.SetActive(true);
        controlledCircle.transform.position = controlledCirclePos;
    }

    public CircleController GetStartingCircleController()
    {
        // Returns the last circle in the chain. On an empty list the index is -1 and List throws.
        return connectingCircles[connectingCircles.Count - 1];
    }

    public void PassLevel()
    {
        UpdateButtonPos();
        nextLevel();
    }
    private void nextLevel()
    {
        // Setting isEnded makes Update hide the drag line until the new level resets it.
        isEnded = true;
        levelIndex++;
        // In story mode, leaving the last level goes to the level-choice scene. For example,
        // levelIndex 49 becomes 50, which is at least maxLevel.
        if (levelIndex >= maxLevel && !isEndlessMode)
        {
            SceneManagerController.LoadScene("LevelChoose");
            return;
        }
        LevelController previousLevelController = currentBackgroundLevelController;
        // The old level object destroys itself in its next FixedUpdate once flagged as previous,
        // unless SetNextLevel(false) was called on it.
        previousLevelController.isPreviousLevel = true;
        Vector3 newLevelPos = new Vector3(0, 0, 0);
        GameObject currentLevelObj = Instantiate(GetGameController().level, newLevelPos, Quaternion.Euler(Vector3.zero));
        currentBackgroundLevelController = currentLevelObj.GetComponent<LevelController>();
        if (!isEndlessMode)
        {
            currentLevelController = InitLevel(levelIndex);
        }
        else
        {
            currentLevelController = new AutoLevelController();
        }
        currentLevelController = InitLevel(levelIndex);
        currentLevelController.Load(currentBackgroundLevelController, levelIndex);
        isStarting = false;
        isEnded = false;
    }

    /**
     * 获取游戏控制器实例
	 */
    public static GameController GetGameController()
    {
        return gameController;
    }

    /**
     * 判断对象是否在数组中
     */
    public static bool IsInArrayLineModel(List<LineModel> ts, LineModel t)
    {
        // Two lines match when both endpoints have equal x and y. z is ignored, and the endpoints
        // are not swapped, so a reversed line does not match.
        foreach (LineModel tsModel in ts)
        {
            if (t.leftPostion.x.Equals(tsModel.leftPostion.x) && t.leftPostion.y.Equals(tsModel.leftPostion.y) && t.rightPostion.x.Equals(tsModel.rightPostion.x) && t.rightPostion.y.Equals(tsModel.rightPostion.y))
            {
                return true;
            }
        }
        return false;
    }

    /*
     * 判断对线是否在数组中
     */
    public static bool IsInArrayLineModel(LineModel[] ts, LineModel t)
    {
        foreach (LineModel tsModel in ts)
        {
            if (t.leftPostion.x.Equals(tsModel.leftPostion.x) && t.leftPostion.y.Equals(tsModel.leftPostion.y) && t.rightPostion.x.Equals(tsModel.rightPostion.x) && t.rightPostion.y.Equals(tsModel.rightPostion.y))
            {
                return true;
            }
        }
        return false;
    }

    /*
     * 判断某对象是否在数组中
     */
    public static bool IsInArray<T>(T[] ts, T t)
    {
        foreach (T tsModel in ts)
        {
            // Uses the element's own Equals. A null t throws before any comparison.
            if (t.Equals(tsModel))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 初始化各关卡代码
    /// </summary>
    public static BaseLevelController InitLevel(int levelIndex)
    {
        // Switches to the one-based level number. For example, levelIndex 0 gives
        // LevelFirstController. In endless mode, or for any number outside 1 to 50, the result is
        // an AutoLevelController.
        levelIndex += 1;
        if (GetGameController().isEndlessMode)
        {
            return new AutoLevelController();
        }
        switch (levelIndex)
        {
            case 1: return new LevelFirstController();
            case 2: return new LevelSecondController();
            case 3: return new LevelThirdController();
            case 4: return new LevelFourthController();
            case 5: return new LevelFifthController();
            case 6: return new LevelSixthController();
            case 7: return new LevelSeventhController();
            case 8: return new LevelEighthController();
            case 9: return new LevelNinthController();
            case 10: return new LevelTenthController();
            case 11: return new LevelEleventhController();
            case 12: return new LevelTwelfthController();
            case 13: return new LevelThirteenthController();
            case 14: return new LevelFourteenthController();
            case 15: return new LevelFifteenthController();
            case 16: return new LevelSixteenthController();
            case 17: return new LevelSeventeenthController();
            case 18: return new LevelEighteenthController();
            case 19: return new LevelNineteenthController();
            case 20: return new LevelTwentythController();
            case 21: return new LevelTwentyFirstController();
            case 22: return new LevelTwentySecondController();
            case 23: return new Level23Controller();
            case 24: return new Level24Controller();
            case 25: return new Level25Controller();
            case 26: return new Level26Controller();
            case 27: return new Level27Controller();
            case 28: return new Level28Controller();
            case 29: return new Level29Controller();
            case 30: return new Level30Controller();
            case 31: return new Level31Controller();
            case 32: return new Level32Controller();
            case 33: return new Level33Controller();
            case 34: return new Level34Controller();
            case 35: return new Level35Controller();
            case 36: return new Level36Controller();
            case 37: return new Level37Controller();
            case 38: return new Level38Controller();
            case 39: return new Level39Controller();
            case 40: return new Level40Controller();
            case 41: return new Level41Controller();
            case 42: return new Level42Controller();
            case 43: return new Level43Controller();
            case 44: return new Level44Controller();
            case 45: return new Level45Controller();
            case 46: return new Level46Controller();
            case 47: return new Level47Controller();
            case 48: return new Level48Controller();
            case 49: return new Level49Controller();
            case 50: return new Level50Controller();
        }
        return new AutoLevelController();
    }

    //清除控制台所有打印
    public static void ClearConsole()
    {
        // Works only inside the Unity editor. Elsewhere the type lookup returns null and the next
        // call throws.
        System.Type logEntries = System.Type.GetType("UnityEditorInternal.LogEntries,UnityEditor.dll");
        System.Reflection.MethodInfo clearMethod = logEntries.GetMethod("Clear",
          System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        clearMethod.Invoke(null, null);
    }

    /// <summary>
    /// Loaded in Start with default 1 and saved by SetClearLevelIndex. ChooseLevelController
    /// compares one-based level numbers with it.
    /// </summary>
    private int clearLevelIndex;
    public void SetClearLevelIndex(int clearLevelIndex)
    {
        this.clearLevelIndex = clearLevelIndex;
        PlayerPrefs.SetInt("clearLevelIndex", clearLevelIndex);
    }

    public int ClearLevelIndex()
    {
        return clearLevelIndex;
    }

    /// <summary>
    /// Maps 0, 1 and 2 to the easy, hard and limited-time saved index. Any other mode gives 0.
    /// </summary>
    public int GetEndlessLevelIndex(int endlessModeNumber)
    {
        if (endlessModeNumber == 0)
        {
            return currentEasyEndlessLevelIndex;
        }
        else if (endlessModeNumber == 1)
        {
            return currentHardEndlessLevelIndex;
        }
        else if (endlessModeNumber == 2)
        {
            return currentLimitTimeEndlessLevelIndex;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Same mapping as GetEndlessLevelIndex, but for the static endlessModeNumber that is currently
    /// active.
    /// </summary>
    public int GetCurrentEndlessLevelIndex()
    {
        if (endlessModeNumber == 0)
        {
            return currentEasyEndlessLevelIndex;
        }
        else if (endlessModeNumber == 1)
        {
            return currentHardEndlessLevelIndex;
        }
        else if (endlessModeNumber == 2)
        {
            return currentLimitTimeEndlessLevelIndex;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Saves levelIndex + 1 for the active mode only when it is larger, so the stored value only
    /// rises. For example, stored 7 and levelIndex 9 saves 10.
    /// </summary>
    public void UpdateMaxEndlessLevelIndex()
    {
        if (endlessModeNumber == 0)
        {
            if (currentEasyEndlessLevelIndex < (levelIndex + 1))
            {
                PlayerPrefs.SetInt("currentEasyEndlessLevelIndex", (levelIndex + 1));
            }
        }
        else if (endlessModeNumber == 1)
        {
            if (currentHardEndlessLevelIndex < (levelIndex + 1))
            {
                PlayerPrefs.SetInt("currentHardEndlessLevelIndex", (levelIndex + 1));
            }
        }
        else if (endlessModeNumber == 2)
        {
            if (currentLimitTimeEndlessLevelIndex < (levelIndex + 1))
            {
                PlayerPrefs.SetInt("currentLimitTimeEndlessLevelIndex", (levelIndex + 1));
            }
        }
    }
    /// <summary>
    /// Starts the active mode's saved progress again at 1.
    /// </summary>
    public void RefreshEndlessLevelIndex()
    {
        if (endlessModeNumber == 0)
        {
            PlayerPrefs.SetInt("currentEasyEndlessLevelIndex", 1);
        }
        else if (endlessModeNumber == 1)
        {
            PlayerPrefs.SetInt("currentHardEndlessLevelIndex", 1);
        }
        else if (endlessModeNumber == 2)
        {
            PlayerPrefs.SetInt("currentLimitTimeEndlessLevelIndex", 1);
        }
    }

    /// <summary>
    /// Loaded in Start and saved on every new entry.
    /// </summary>
    private List<int> boughtLevelIndexs;

    public bool IsBoughtAnswerLevel(int levelIndex)
    {
        // In endless mode no answer counts as bought.
        if (isEndlessMode)
        {
            return false;
        }
        return boughtLevelIndexs.Contains(levelIndex);
    }

    public void AddLevelIndexToBoughtAnswer(int levelIndex)
    {
        // Ignored in endless mode and for duplicates, so each level is stored at most once.
        if (!isEndlessMode && !boughtLevelIndexs.Contains(levelIndex))
        {
            boughtLevelIndexs.Add(levelIndex);
            Util.SaveListInt("boughtLevelIndexs", boughtLevelIndexs);
        }
    }

    private void UpdateButtonPos()
    {
        // Endless mode has no prompt button, so the refresh button moves to x 1.8 to take the free
        // slot.
        if (isEndlessMode)
        {
            refreshButton.transform.localPosition = new Vector3(1.8f, -3.2f, 0);
            promptButton.SetActive(false);
        }
        else
        {
            refreshButton.transform.localPosition = new Vector3(0, -3.2f, 0);
            promptButton.SetActive(true);
        }
    }
}

/// <summary>
/// Sizes the horizontal scroller of level-choice pages and shows each level button as cleared,
/// current or locked.
/// </summary>
public class ChooseLevelController : MonoBehaviour
{
    public GameObject scroll;
    public GameObject scrollView;
    public GameObject title;
    public GameObject backButton;
    private GameObject[] levelChooseButtons;
    //关卡选择之间的空隙
    private static float chooseLevelSpacing;
    //关卡背景宽度
    public static float levelBackgroundWidth;
    //关卡选择的容器宽度
    public static float scrollViewWidth;
    //滑动起始X坐标
    public static float startLevelBackgroundControllerX;
    //数据关卡的数量
    private int levelDataPageCount;
    //UI关卡的数量
    private int levelUIPageCount = 3;

    public int LevelPageCount
    {
        get { return levelUIPageCount; }
    }
    void Start()
    {
        // Two pages of 25 buttons give the 50-button array built below.
        levelDataPageCount = levelUIPageCount - 1;
        float screenWidth = MainController.cardinalScreenWidth;
        chooseLevelSpacing = MainController.EqualZoomFloatUI(100f, true);
        levelChooseButtons = new GameObject[levelDataPageCount * 25];
        levelBackgroundWidth = screenWidth - chooseLevelSpacing;
        // Three page widths plus half a gap on each side of each page. For example, with screen
        // width 1080 and a gap of 100, pages are 980 wide and the view is 2940 + 300 = 3240.
        scrollViewWidth = levelBackgroundWidth * levelUIPageCount + chooseLevelSpacing / 2 * levelUIPageCount * 2;
        // With those numbers this is -(3240 - 1080) / 2 = -1080. The view is then placed at x
        // 1080.
        startLevelBackgroundControllerX = -(scrollViewWidth - screenWidth) / 2;
        scroll.GetComponent<RectTransform>().sizeDelta = new Vector2(screenWidth, 0);
        scrollView.GetComponent<RectTransform>().sizeDelta = new Vector2(scrollViewWidth, 0);
        scrollView.GetComponent<RectTransform>().localPosition = new Vector3(-startLevelBackgroundControllerX, scrollView.GetComponent<RectTransform>().localPosition.y, scrollView.GetComponent<RectTransform>().localPosition.z);
        backButton.GetComponent<Button>().onClick.AddListener(backButtonClicked);
    }
    private void backButtonClicked()
    {
        SceneManagerController.LoadScene("Main");
    }

    public void SetLevelChooseButtons(int index, GameObject levelChooseButton)
    {
        levelChooseButtons[index] = levelChooseButton;
    }

    public GameObject[] GetLevelChooseButtons()
    {
        return levelChooseButtons;
    }

    /// <summary>
    /// Every slot must have been filled through SetLevelChooseButtons. For example, with
    /// clearLevelIndex 3, levels 1 and 2 show unlocked, level 3 shows its question marker, and
    /// levels 4 and up show the lock.
    /// </summary>
    public void UpdateLevelChooseIsClear()
    {
        for (int i = 0; i < levelChooseButtons.Length; i++)
        {
            int levelIndex = i + 1;
            if (levelIndex < GameController.GetGameController().ClearLevelIndex())
            {
                levelChooseButtons[i].transform.Find("LevelLock").gameObject.SetActive(false);
                levelChooseButtons[i].transform.Find("LevelQues").gameObject.SetActive(false);
            }
            else if (levelIndex == GameController.GetGameController().ClearLevelIndex())
            {
                levelChooseButtons[i].transform.Find("LevelLock").gameObject.SetActive(false);
                levelChooseButtons[i].transform.Find("LevelQues").gameObject.SetActive(true);
            }
            else
            {
                levelChooseButtons[i].transform.Find("LevelLock").gameObject.SetActive(true);
                levelChooseButtons[i].transform.Find("LevelQues").gameObject.SetActive(false);
            }
        }
    }
}
