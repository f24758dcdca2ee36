/*
 * Runs the level-complete popup. StartShow sets the background to half scale and FixedUpdate grows
 * it by 0.03 per step until it reaches endScale. The next-level click is wired 0.3 seconds after
 * Start. Each click counts levels past the threshold; a non-VIP whose count exceeds firstShowAD
 * gets the loading overlay, a reset count and an interstitial 0.5 seconds later, then NextLevel
 * passes the level, while otherwise the level passes at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class PopUpsController : MonoBehaviour {
    public GameObject nextLevelButton;
    public GameObject watchAdVideoButton;
    public GameObject popUpsBackground;
    public GameObject showRewardView;

    private float endScale = 1f;

    // Use this for initialization
    void Start () {
        Invoke("AddClickDeal", 0.3f);
    }
	
	// Update is called once per frame
	void Update () {
        
    }

    void FixedUpdate()
    {
        Vector3 scale = popUpsBackground.transform.localScale;
        if (scale.x < endScale)
        {
            scale.x += 0.03f;
            scale.y += 0.03f;
        }
        else
        {
            scale.x = endScale;
            scale.y = endScale;
        }
        popUpsBackground.transform.localScale = scale;
    }

    public void StartShow()
    {
        popUpsBackground.transform.localScale = new Vector3(endScale - 0.5f, endScale - 0.5f, 1f);
    }

    void AddClickDeal()
    {
        nextLevelButton.GetComponent<Button>().onClick.AddListener(nextLevelButtonClicked);
    }

    void nextLevelButtonClicked()
    {
        int firstShowAD = 10;
        int otherShowAD = 10;
        if (GameController.isDebug)
        {
            otherShowAD = -1;
            firstShowAD = 0;
        }

        // With both thresholds at 10, clicks count only from level index 11, and the 11th counted
        // click (11 > 10) shows the ad; in debug mode every level counts and the first click does.
        if (GameController.levelIndex > otherShowAD)
        {
            GameController.nextLevelClickedCount++;
        }

        watchAdVideoButton.GetComponent<WatchAdButtonController>().isCouldClick = false;
        if (GameController.nextLevelClickedCount > firstShowAD && GameController.isVIP == false)
        {
            FindObjectOfType<LoadingController>().ShowAndLaterHide();
            GameController.nextLevelClickedCount = 0;
            Invoke("ShowInterstitial", 0.5f);
        }
        else
        {
            GameController.GetGameController().PassLevel();
        }
        this.gameObject.SetActive(false);
    }

    void ShowInterstitial()
    {
        FindObjectOfType<AdvertisingAllianceController>().ShowInterstitial();
        Invoke("NextLevel", 0.05f);
    }

    void NextLevel()
    {
        FindObjectOfType<LoadingController>().Hide();
        GameController.GetGameController().PassLevel();
    }
}
