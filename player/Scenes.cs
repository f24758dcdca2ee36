/*
 * Builds the game's scenes in code: Register hands Player one builder per scene name, "Launch"
 * being a single LaunchController object and "Main" the whole game assembled by BuildMain.
 * BuildMain creates each object through small helpers and then fills each controller's inspector
 * fields with the objects just made. Ui makes canvas objects with a RectTransform and World makes
 * world-space ones; the text, button, window and result-panel helpers build on these, and all of
 * them are positioned by Place. The server address given to Register travels through the Main
 * lambda into the urge and advertising controllers.
 */
using System;
using CompleteProject;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine's part of loading the game: the scenes "Launch" and "Main" with the objects,
/// components, inspector fields, tags, prefabs and button wiring that the scripts look up. Objects
/// are made in the order in which their Start calls must run.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Main's builder is a lambda, so gameServerUrl is captured here and used whenever Player
    /// invokes it.
    /// </summary>
    public static void Register(string gameServerUrl)
    {
        Player.RegisterScene("Launch", () => new GameObject("Launch", typeof(LaunchController)));
        Player.RegisterScene("Main", () => BuildMain(gameServerUrl));
    }

    /// <summary>
    /// Canvas objects get RectTransform first in the component list, ahead of the caller's types.
    /// For example, Ui("Logo", menu, 0, 700, typeof(Image)) yields RectTransform then Image, placed
    /// 700 above the menu's origin.
    /// </summary>
    private static GameObject Ui(string name, GameObject parent, float x, float y, params Type[] components)
    {
        GameObject go = new GameObject(name, Prepend(typeof(RectTransform), components));
        Place(go, parent, x, y);
        return go;
    }

    /// <summary>
    /// Same as Ui but without a RectTransform: for the camera, prefabs, services and the
    /// world-space game scene, where positions are in world units.
    /// </summary>
    private static GameObject World(string name, GameObject parent, float x, float y, params Type[] components)
    {
        GameObject go = new GameObject(name, components);
        Place(go, parent, x, y);
        return go;
    }

    /// <summary>
    /// Returns a new array one longer, with first at index 0 and rest copied after it, leaving rest
    /// untouched: Prepend(A, [B, C]) is [A, B, C], and an empty rest gives [A].
    /// </summary>
    private static Type[] Prepend(Type first, Type[] rest)
    {
        Type[] all = new Type[rest.Length + 1];
        all[0] = first;
        rest.CopyTo(all, 1);
        return all;
    }

    /// <summary>
    /// A null parent leaves the object at the root. The local position is set after parenting, so x
    /// and y count from the parent, not from the world origin.
    /// </summary>
    private static void Place(GameObject go, GameObject parent, float x, float y)
    {
        if (parent != null)
        {
            go.transform.SetParent(parent.transform, false);
        }
        go.transform.localPosition = new Vector3(x, y, 0);
    }

    private static GameObject Text(string name, GameObject parent, float x, float y, string text)
    {
        GameObject go = Ui(name, parent, x, y, typeof(Text));
        go.GetComponent<Text>().text = text;
        return go;
    }

    /// <summary>
    /// The nested Prepend calls, then Ui's own, give components in the order RectTransform, Image,
    /// Button, then the caller's; the label is a child Text object at the button's centre.
    /// </summary>
    private static GameObject Button(string name, GameObject parent, float x, float y, string label, params Type[] components)
    {
        GameObject go = Ui(name, parent, x, y, Prepend(typeof(Image), Prepend(typeof(Button), components)));
        Text("Text", go, 0, 0, label);
        return go;
    }

    /// <summary>
    /// World-space buttons are pressed through their Collider, whose box is set to 1 by 0.6 world
    /// units instead of the 0.5 square default. They are told apart by tag rather than by name.
    /// </summary>
    private static GameObject WorldButton(string name, string tag, GameObject parent, float x, float y, string label, params Type[] components)
    {
        GameObject go = World(name, parent, x, y, Prepend(typeof(Collider), Prepend(typeof(TextMesh), components)));
        go.tag = tag;
        go.GetComponent<TextMesh>().text = label;
        go.GetComponent<Collider>().size = new Vector2(1f, 0.6f);
        return go;
    }

    /// <summary>
    /// Each window is a full-canvas Image with its message 200 above centre. It is made inactive,
    /// so it starts hidden until a controller turns it on.
    /// </summary>
    private static GameObject Window(string name, GameObject parent, string text, params Type[] components)
    {
        GameObject go = Ui(name, parent, 0, 0, Prepend(typeof(Image), components));
        Text("Message", go, 0, 200, text);
        go.SetActive(false);
        return go;
    }

    /// <summary>
    /// Shared by the menu and each result panel: a button whose controller gets a video icon 120 to
    /// the left and a coins icon 120 to the right of its label.
    /// </summary>
    private static GameObject WatchAdButton(GameObject parent, float x, float y)
    {
        GameObject go = Button("WatchAdButton", parent, x, y, "Watch a video: +10 coins", typeof(WatchAdButtonController));
        WatchAdButtonController controller = go.GetComponent<WatchAdButtonController>();
        controller.watchAdIcon = Ui("VideoIcon", go, -120, 0, typeof(Image));
        controller.coinsIcon = Ui("CoinsIcon", go, 120, 0, typeof(Image));
        return go;
    }

    /// <summary>
    /// Each call builds its own result panel, with its own watch-ad button, so PopUps and PopUpsVip
    /// share no objects; the panel ends inactive.
    /// </summary>
    private static GameObject PopUps(string name, GameObject parent)
    {
        GameObject go = Ui(name, parent, 0, 0, typeof(PopUpsController));
        PopUpsController popUps = go.GetComponent<PopUpsController>();
        popUps.popUpsBackground = Text("PopUpsBackground", go, 0, 300, "Well done!");
        popUps.showRewardView = Ui("RewardView", go, 0, 100);
        Text("RewardCoinsNumberText", popUps.showRewardView, 0, 0, "");
        popUps.nextLevelButton = Button("NextButton", go, 0, -100, "Next");
        popUps.watchAdVideoButton = WatchAdButton(go, 0, -300);
        go.SetActive(false);
        return go;
    }

    private static void BuildMain(string gameServerUrl)
    {
        // Camera.main finds the camera by the MainCamera tag on an active object. With the camera
        // at x 0, y 0, the screen centre (540, 960) maps to world (0, 0).
        GameObject camera = World("Main Camera", null, 0, 0, typeof(Camera));
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 0, -10);
        GameController game = new GameObject("GameController", typeof(GameController)).GetComponent<GameController>();

        // Prefabs: the level, the dot and the level-choose button.
        GameObject level = World("Level", null, 0, 0, typeof(LevelController));
        LevelController levelController = level.GetComponent<LevelController>();
        levelController.activeLine = World("ActiveLine", level, 0, 0, typeof(LineRenderer));
        levelController.compLines = World("CompLines", level, 0, 0, typeof(LineRenderer));
        levelController.placeholderLines = World("PlaceholderLines", level, 0, 0, typeof(LineRenderer));
        levelController.backgroundImage = World("BackgroundImage", level, 0, 0, typeof(BackgroundImageController));
        game.level = Player.Prefab(level);
        // The dot template is a world object, so its Collider keeps the default 0.5 by 0.5 box.
        game.circleAnoModel = Player.Prefab(World("Circle", null, 0, 0, typeof(CircleController), typeof(Button), typeof(Collider)));
        GameObject chooseButton = Ui("LevelChooseButton", null, 0, 0, typeof(Image), typeof(Button), typeof(LevelChooseButtonController));
        Text("Text", chooseButton, 0, 0, "");
        // The lock and question texts share one spot, 30 below the button's label.
        chooseButton.GetComponent<LevelChooseButtonController>().levelLockObject = Text("LevelLock", chooseButton, 0, -30, "locked");
        chooseButton.GetComponent<LevelChooseButtonController>().levelQuesObject = Text("LevelQues", chooseButton, 0, -30, "?");
        // Each level page below receives this object as its button template.
        Player.Prefab(chooseButton);

        GameObject canvas = Ui("Canvas", null, 0, 0);
        // Handed to SceneManagerController at the end rather than to any panel.
        GameObject background = Ui("Background", canvas, 0, 0, typeof(Image));

        // The menu.
        GameObject menu = Ui("Menu", canvas, 0, 0, typeof(MainController));
        MainController main = menu.GetComponent<MainController>();
        main.logo = Ui("Logo", menu, 0, 700, typeof(Image));
        main.title = Text("Title", menu, 0, 550, "Draw each figure in one stroke");
        main.levelModeButton = Button("LevelModeButton", menu, 0, 300, "Level Mode", typeof(StartButtonController));
        main.endlessModeButton = Button("EndlessModeButton", menu, 0, 150, "Endless Mode", typeof(StartButtonController));
        Text("RightText", main.endlessModeButton, 300, 0, "");
        main.storeButton = Button("StoreButton", menu, 0, 0, "Store", typeof(StartButtonController));
        // These coin texts and icons are not MainController fields. They go to
        // AdvertisingAllianceController, whose arrays list the menu's object first and the game
        // scene's second.
        GameObject menuCoins = Text("Coins", menu, 400, 850, "");
        GameObject menuCoinIcon = Ui("CoinIcon", menu, 330, 850, typeof(Image));
        GameObject menuWatchAd = WatchAdButton(menu, 0, -150);
        GameObject urge = Ui("UrgeAuthor", menu, 0, -350, typeof(UrgeAuthorController));
        UrgeAuthorController urgeAuthor = urge.GetComponent<UrgeAuthorController>();
        urgeAuthor.urgeAuthorObject = Button("UrgeAuthorButton", urge, 0, 0, "Urge the author");
        urgeAuthor.urgeCountObject = Text("UrgeCount", urge, 300, 0, "");
        urgeAuthor.gameServerUrl = gameServerUrl;
        Button("WriteReview", menu, 0, -550, "Write a review", typeof(OperationUIButtonController));

        // The level chooser: its Start and its pages' run before SceneManagerController hides it.
        GameObject levelChoose = Ui("LevelChoose", canvas, 0, 0, typeof(ChooseLevelController));
        ChooseLevelController chooser = levelChoose.GetComponent<ChooseLevelController>();
        chooser.title = Text("Title", levelChoose, 0, 800, "Choose a level");
        chooser.backButton = Button("BackButton", levelChoose, -400, 850, "Back");
        chooser.scroll = Ui("Scroll", levelChoose, 0, 0);
        chooser.scrollView = Ui("ScrollView", chooser.scroll, 0, 0);
        // Three pages, Page1 to Page3, get the zero-based levelPage values 0, 1 and 2 and the same
        // choose-button template.
        for (int page = 0; page < 3; page++)
        {
            LevelBackgroundController pageController = Ui("Page" + (page + 1), chooser.scrollView, 0, 0, typeof(LevelBackgroundController)).GetComponent<LevelBackgroundController>();
            pageController.levelPage = page;
            pageController.levelChooseButton = chooseButton;
        }

        // The difficulty chooser.
        GameObject difficultyChoose = Ui("DifficultyChoose", canvas, 0, 0, typeof(ChooseDifficultyController));
        ChooseDifficultyController difficulty = difficultyChoose.GetComponent<ChooseDifficultyController>();
        difficulty.easyModeButton = Button("EasyButton", difficultyChoose, 0, 300, "Easy");
        difficulty.hardModeButton = Button("HardButton", difficultyChoose, 0, 100, "Hard");
        difficulty.limitTimeModeButton = Button("LimitTimeButton", difficultyChoose, 0, -100, "Limit Time");
        // Each mode button gets an empty RightText child 300 to its right.
        foreach (GameObject modeButton in new[] { difficulty.easyModeButton, difficulty.hardModeButton, difficulty.limitTimeModeButton })
        {
            Text("RightText", modeButton, 300, 0, "");
        }
        difficulty.backButton = Button("BackButton", difficultyChoose, -400, 850, "Back");

        // The windows.
        GameObject buyAnswer = Window("BuyAnswerWindow", canvas, "Buy the answer for 5 coins?", typeof(BuyAnswerController));
        buyAnswer.GetComponent<BuyAnswerController>().buyAnswerButton = Button("BuyButton", buyAnswer, 0, 0, "Buy answer");
        buyAnswer.GetComponent<BuyAnswerController>().cancelButton = Button("CancelButton", buyAnswer, 0, -150, "Cancel");
        GameObject resetLevel = Window("ResetLevelWindow", canvas, "Reset this mode? You need at least 5 coins; none are spent.", typeof(ResetLevelController));
        resetLevel.GetComponent<ResetLevelController>().resetButton = Button("ResetButton", resetLevel, 0, 0, "Reset");
        resetLevel.GetComponent<ResetLevelController>().cancelButton = Button("CancelButton", resetLevel, 0, -150, "Cancel");
        GameObject watchAdVideo = Window("WatchAdVideoWindow", canvas, "Watch a video for 10 coins?", typeof(WatchAdVideoController));
        watchAdVideo.GetComponent<WatchAdVideoController>().watchAdVideoButton = Button("WatchButton", watchAdVideo, 0, 0, "Watch");
        watchAdVideo.GetComponent<WatchAdVideoController>().cancelButton = Button("CancelButton", watchAdVideo, 0, -150, "Cancel");
        // The store and tutorial windows have no controller; GameController takes them directly.
        GameObject store = Window("StoreWindow", canvas, "Store");
        GameObject tutorial = Window("TutorialWindow", canvas, "Press a dot, then drag over the dots along the lines");
        // The tutorial is moved after Window placed it at 0, so its message, 200 above the window,
        // sits at -550 from the canvas centre.
        tutorial.transform.localPosition = new Vector3(0, -750, 0);
        GameObject dailyBonus = Window("DailyBonusWindow", canvas, "Daily bonus: 10 coins", typeof(DailyBonusController));
        dailyBonus.GetComponent<DailyBonusController>().ensureObject = Button("OKButton", dailyBonus, 0, 0, "OK");
        GameObject buyEndless = Window("BuyEndlessWindow", canvas, "Unlock this mode for 5 coins?", typeof(BuyEndlessController));
        buyEndless.GetComponent<BuyEndlessController>().buyEndlessButton = Button("BuyButton", buyEndless, 0, 0, "Unlock");
        buyEndless.GetComponent<BuyEndlessController>().cancelButton = Button("CancelButton", buyEndless, 0, -150, "Cancel");
        GameObject popUps = PopUps("PopUps", canvas);
        GameObject popUpsVip = PopUps("PopUpsVip", canvas);

        // The loading panel is not hidden here. Its controller's window and image fields point to
        // the panel itself and to its own Image.
        GameObject loading = Ui("Loading", canvas, 0, 0, typeof(LoadingController), typeof(CanvasGroup), typeof(Image));
        Text("Text", loading, 0, 0, "Loading...");
        loading.GetComponent<LoadingController>().loadingWindow = loading;
        loading.GetComponent<LoadingController>().loadingImage = loading.GetComponent<Image>();

        // The level's world: title, tools, coins and the follower circle.
        GameObject gameScene = World("GameScene", null, 0, 0);
        GameObject levelTitle = World("LevelTitle", gameScene, 0, 4.3f, typeof(TextMesh));
        levelTitle.GetComponent<TextMesh>().text = "level 1";
        // Tags differ from names: the undo button carries BackButton and the clear button
        // RefreshButton, so scripts looking up by tag must use these strings.
        WorldButton("LevelsButton", "BackLevelsButton", gameScene, -2.2f, 3.37f, "Back", typeof(OperationButtonController));
        GameObject refreshLevelButton = WorldButton("RefreshLevelButton", "RefreshLevelButton", gameScene, 1.16f, 3.37f, "New level", typeof(OperationButtonController));
        WorldButton("UndoButton", "BackButton", gameScene, -1.8f, -3.2f, "Undo", typeof(OperationButtonController));
        GameObject refreshButton = WorldButton("ClearButton", "RefreshButton", gameScene, 0, -3.2f, "Clear", typeof(OperationButtonController));
        GameObject promptButton = WorldButton("HintButton", "PromptButton", gameScene, 1.8f, -3.2f, "Hint", typeof(OperationButtonController));
        GameObject sceneCoins = World("Coins", gameScene, 2.3f, 4.3f, typeof(TextMesh));
        GameObject sceneCoinIcon = World("CoinIcon", gameScene, 1.9f, 4.3f);
        // Listed in AdvertisingAllianceController's rewardVideoAdButtons, after the menu's button.
        GameObject videoAdButton = WorldButton("VideoAdButton", "Untagged", gameScene, -1.2f, 4.3f, "Video: +10 coins", typeof(videoAdController));
        // Made at the root, not under GameScene, so hiding or showing the scene leaves the
        // follower circle's state alone.
        GameObject controlledCircle = World("ControlledCircle", null, 0, 0);
        controlledCircle.SetActive(false);
        // GameScene is hidden after all its children are made.
        gameScene.SetActive(false);

        game.refreshLevelButton = refreshLevelButton;
        game.refreshButton = refreshButton;
        game.promptButton = promptButton;
        game.controlledCircle = controlledCircle;
        game.popUpsObject = popUps;
        game.popUpsVipObject = popUpsVip;
        game.buyAnswerWindow = buyAnswer;
        game.resetLevelWindow = resetLevel;
        game.watchAdVideoWindow = watchAdVideo;
        game.storeWindow = store;
        game.tutorialWindow = tutorial;
        game.levelTitle = levelTitle;
        game.gameSceneWindow = gameScene;

        // The services.
        AdvertisingAllianceController ads = new GameObject("AdvertisingAlliance", typeof(AdvertisingAllianceController)).GetComponent<AdvertisingAllianceController>();
        ads.dailyBonusWindow = dailyBonus;
        ads.rewardVideoAdButtons = new[] { menuWatchAd, videoAdButton };
        ads.coinObjects = new[] { menuCoinIcon, sceneCoinIcon };
        ads.coinNumberUis = new[] { menuCoins, sceneCoins };
        ads.classicLineFont = new Font();
        ads.defaultLineFont = new Font();
        ads.gameServerUrl = gameServerUrl;
        new GameObject("InvokeController", typeof(InvokeController));
        new GameObject("GameObjectController", typeof(GameObjectController)).GetComponent<GameObjectController>().buyEndlessWindow = buyEndless;
        Purchaser purchaser = new GameObject("Purchaser", typeof(Purchaser)).GetComponent<Purchaser>();
        // The store's purchase buttons call Purchaser's methods directly through onClick. As
        // children of the store window, they are hidden with it.
        Button("Buy50CoinsButton", store, 0, 300, "50 coins").GetComponent<Button>().onClick.AddListener(purchaser.BuyConsumable);
        Button("RemoveAdsButton", store, 0, 150, "Remove ads").GetComponent<Button>().onClick.AddListener(purchaser.BuyNonConsumable);
        Button("SubscribeButton", store, 0, 0, "Subscribe").GetComponent<Button>().onClick.AddListener(purchaser.BuySubscription);
        Button("RestoreButton", store, 0, -150, "Restore purchases").GetComponent<Button>().onClick.AddListener(purchaser.RestorePurchases);
        // The close button gets no listener here; it carries DealBuyOperation and the
        // StoreCloseButton tag instead.
        Button("CloseButton", store, 0, -300, "Close", typeof(DealBuyOperation)).tag = "StoreCloseButton";

        // Made last, once every panel it switches between exists.
        SceneManagerController scenes = new GameObject("SceneManager", typeof(SceneManagerController)).GetComponent<SceneManagerController>();
        scenes.mainGameObject = menu;
        scenes.levelChooseGameObject = levelChoose;
        scenes.difficultyChooseGameObject = difficultyChoose;
        scenes.levelGameObject = gameScene;
        scenes.backgroundObject = background;
        scenes.loadingObject = loading;
        // An empty array rather than null for the video-ad objects.
        scenes.videoAdObjects = new GameObject[0];
    }
}
