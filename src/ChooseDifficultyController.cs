/*
 * Handles the endless-mode selection screen. Each of the three mode buttons stores its mode number
 * (0, 1 or 2) in GameController.endlessModeNumber, and a shared handler then either loads the
 * endless level or opens the purchase window. The back button returns to the "Main" scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChooseDifficultyController : MonoBehaviour {

    public GameObject easyModeButton;
    public GameObject hardModeButton;
    public GameObject limitTimeModeButton;

    public GameObject backButton;

    // Use this for initialization
    void Start () {
        // Listeners are added in Start, so all four button fields must be assigned before the
        // scene starts.
        easyModeButton.GetComponent<Button>().onClick.AddListener(easyModeButtonClicked);
        hardModeButton.GetComponent<Button>().onClick.AddListener(hardModeButtonClicked);
        limitTimeModeButton.GetComponent<Button>().onClick.AddListener(limitTimeModeButtonClicked);
        backButton.GetComponent<Button>().onClick.AddListener(backButtonClicked);
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Writes each mode's current endless index plus one, followed by a slash, into the button's
    /// "RightText" child; index 0 shows "1/".
    /// </summary>
    public void UpdateUI()
    {
        easyModeButton.transform.Find("RightText").gameObject.GetComponent<Text>().text = string.Empty + (GameController.GetGameController().currentEasyEndlessLevelIndex + 1) + "/";
        hardModeButton.transform.Find("RightText").gameObject.GetComponent<Text>().text = string.Empty + (GameController.GetGameController().currentHardEndlessLevelIndex + 1) + "/";
        limitTimeModeButton.transform.Find("RightText").gameObject.GetComponent<Text>().text = string.Empty + (GameController.GetGameController().currentLimitTimeEndlessLevelIndex + 1) + "/";
    }

    private void easyModeButtonClicked()
    {
        GameController.endlessModeNumber = 0;
        endlessButtonClicked();
    }

    private void hardModeButtonClicked()
    {
        GameController.endlessModeNumber = 1;
        endlessButtonClicked();
    }

    private void limitTimeModeButtonClicked()
    {
        GameController.endlessModeNumber = 2;
        endlessButtonClicked();
    }

    private void backButtonClicked()
    {
        SceneManagerController.LoadScene("Main");
    }

    /// <summary>
    /// Looks up the ownership flag for the chosen mode; any mode number other than 0, 1 or 2 leaves
    /// it false.
    /// </summary>
    private void endlessButtonClicked()
    {
        bool isHaveCurrentEndlessLevel = false;
        if(GameController.endlessModeNumber == 0)
        {
            isHaveCurrentEndlessLevel = GameController.GetGameController().isHaveEasyEndless;
        }
        else if (GameController.endlessModeNumber == 1)
        {
            isHaveCurrentEndlessLevel = GameController.GetGameController().isHaveHardEndless;
        }
        else if (GameController.endlessModeNumber == 2)
        {
            isHaveCurrentEndlessLevel = GameController.GetGameController().isHaveLimitTimeEndless;
        }

        // VIP players bypass the ownership check; other players without the mode get the buy
        // window from the scene's GameObjectController.
        if (GameController.isVIP || isHaveCurrentEndlessLevel)
        {
            SceneManagerController.LoadEndlessLevel();
        }
        else
        {
            FindObjectOfType<GameObjectController>().buyEndlessWindow.SetActive(true);
        }
    }
}
