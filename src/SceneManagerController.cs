/*
 * Switches between the main, level-choose, difficulty-choose and level screens by toggling
 * GameObjects, not by loading Unity scenes. The static LoadScene looks up the one
 * SceneManagerController each time, stores the new screen name, tears down the running level,
 * hides all menu screens and shows the requested one. Update maps the Android back key to closing
 * open popup windows or, if none was open, going back one screen. LoadEndlessLevel starts an
 * endless level and waits 3 seconds when the current mode has no levels yet.
 */
using System.Collections.Generic;
using UnityEngine;

public class SceneManagerController : MonoBehaviour {
    public GameObject mainGameObject;
    public GameObject levelChooseGameObject;
    public GameObject difficultyChooseGameObject;
    public GameObject levelGameObject;
    public GameObject backgroundObject;
    public GameObject loadingObject;
    public GameObject[] videoAdObjects;

    List<GameObject> gameObjectUIs;
    string currentSceneName;

    // Use this for initialization
    void Start () {
        levelChooseGameObject.SetActive(false);
        difficultyChooseGameObject.SetActive(false);
        // LoadScene hides every object in this list before showing one, so these three are the
        // menu screens it manages.
        gameObjectUIs = new List<GameObject>();
        gameObjectUIs.Add(mainGameObject);
        gameObjectUIs.Add(levelChooseGameObject);
        gameObjectUIs.Add(difficultyChooseGameObject);
        currentSceneName = "Main";
    }
	
	// Update is called once per frame
	void Update () {
        // The popup windows the back key closes, fetched again each frame; all four must be
        // assigned because each is read with activeSelf.
        GameObject[] windows = new GameObject[4];
        windows[0] = GameController.GetGameController().buyAnswerWindow;
        windows[1] = GameController.GetGameController().resetLevelWindow;
        windows[2] = GameController.GetGameController().watchAdVideoWindow;
        windows[3] = GameController.GetGameController().storeWindow;
        bool isClose = false;
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            foreach (GameObject go in windows)
            {
                // One press closes every open window, not just the top one.
                if (go.activeSelf)
                {
                    isClose = true;
                    go.SetActive(false);
                }
            }

            // Back navigates only when no window was closed: LevelChoose and DifficultyChoose go
            // to Main, and Level goes to DifficultyChoose in endless mode or LevelChoose
            // otherwise, while Main does nothing.
            if(!isClose) { 
                if (currentSceneName.Equals("Main")) { }
                else if (currentSceneName.Equals("LevelChoose"))
                {
                    LoadScene("Main");
                }
                else if (currentSceneName.Equals("DifficultyChoose"))
                {
                    LoadScene("Main");
                }
                else if (currentSceneName.Equals("Level"))
                {
                    if (GameController.GetGameController().isEndlessMode)
                    {
                        LoadScene("DifficultyChoose");
                    }
                    else
                    {
                        LoadScene("LevelChoose");
                    }
                }
            }
        }
    }

    public static void LoadScene(string sceneName)
    {
        // The name is stored first so the back key maps from the new screen; a name other than the
        // four handled leaves every menu screen and the game window hidden.
        FindObjectOfType<SceneManagerController>().currentSceneName = sceneName;
        GameController.GetGameController().gameSceneWindow.SetActive(false);
        // The null check covers the case where no level has been loaded yet; cancelling stops the
        // old level's scheduled calls after it is hidden.
        if (GameController.GetGameController().currentBackgroundLevelController != null)
        {
            GameController.GetGameController().currentBackgroundLevelController.gameObject.SetActive(false);
            GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
        }
        GameController.GetGameController().removeAllConnectingCircleController();
        GameController.GetGameController().gameSceneWindow.SetActive(false);

        foreach (GameObject go in FindObjectOfType<SceneManagerController>().gameObjectUIs)
        {
            go.SetActive(false);
        }
        if (sceneName.Equals("Main"))
        {
            FindObjectOfType<SceneManagerController>().mainGameObject.SetActive(true);
            FindObjectOfType<SceneManagerController>().backgroundObject.SetActive(true);
        }
        else if (sceneName.Equals("LevelChoose"))
        {
            FindObjectOfType<SceneManagerController>().levelChooseGameObject.SetActive(true);
            FindObjectOfType<SceneManagerController>().backgroundObject.SetActive(true);
            FindObjectOfType<SceneManagerController>().levelChooseGameObject.GetComponent<ChooseLevelController>().UpdateLevelChooseIsClear();
        }
        else if (sceneName.Equals("DifficultyChoose"))
        {
            FindObjectOfType<SceneManagerController>().difficultyChooseGameObject.SetActive(true);
            FindObjectOfType<SceneManagerController>().backgroundObject.SetActive(true);
            FindObjectOfType<SceneManagerController>().difficultyChooseGameObject.GetComponent<ChooseDifficultyController>().UpdateUI();
        }
        else if (sceneName.Equals("Level"))
        {
            // The refresh button sits at local x 2.09 for VIP players and 1.16 otherwise, and it
            // is shown only in endless mode.
            if (GameController.isVIP == true)
            {
                GameController.GetGameController().refreshLevelButton.transform.localPosition = new Vector3(2.09f, 3.37f, 0f);
            }
            else
            {
                GameController.GetGameController().refreshLevelButton.transform.localPosition = new Vector3(1.16f, 3.37f, 0f);
            }

            if (GameController.GetGameController().isEndlessMode)
            {
                GameController.GetGameController().refreshLevelButton.SetActive(true);
            }
            else
            {
                GameController.GetGameController().refreshLevelButton.SetActive(false);
            }

            // startLoadLevel runs last, after the menu background is hidden and gameSceneWindow is
            // active.
            FindObjectOfType<SceneManagerController>().backgroundObject.SetActive(false);
            if (GameController.GetGameController().currentBackgroundLevelController != null)
            {
                GameController.GetGameController().currentBackgroundLevelController.gameObject.SetActive(true);
            }
            GameController.GetGameController().gameSceneWindow.SetActive(true);
            GameController.GetGameController().startLoadLevel();
        }
    }

    public static void LoadEndlessLevel()
    {
        FindObjectOfType<SceneManagerController>().StartLoadEndlessLevel();
    }

    public void StartLoadEndlessLevel()
    {
        // levelModelDics is indexed by endlessModeNumber; if that mode already has levels the
        // level loads now, otherwise the loading overlay shows for 3 seconds and
        // DirectLoadEndlessLevel tries once more.
        List<AutoLevelController.LevelModel> levelModels = GameController.GetGameController().
                                levelModelDics[GameController.endlessModeNumber];
        if (levelModels.Count > 0)
        {
            GameController.GetGameController().isEndlessMode = true;
            GameController.levelIndex = GameController.GetGameController().GetCurrentEndlessLevelIndex();
            SceneManagerController.LoadScene("Level");
        }
        else
        {
            FindObjectOfType<SceneManagerController>().loadingObject.GetComponent<LoadingController>().ShowAndLaterHide();
            Invoke("DirectLoadEndlessLevel", 3f);
        }
    }

    /// <summary>
    /// This is the only retry; if the list is still empty nothing loads and no further attempt is
    /// scheduled.
    /// </summary>
    private void DirectLoadEndlessLevel()
    {
        List<AutoLevelController.LevelModel> levelModels = GameController.GetGameController().
                                levelModelDics[GameController.endlessModeNumber];
        if (levelModels.Count > 0)
        {
            GameController.GetGameController().isEndlessMode = true;
            GameController.levelIndex = GameController.GetGameController().GetCurrentEndlessLevelIndex();
            SceneManagerController.LoadScene("Level");
        }
    }
}
