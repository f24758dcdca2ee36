/*
 * Sells the endless mode chosen by GameController.endlessModeNumber for 5 coins: 0 unlocks easy, 1
 * hard and 2 limit-time, and any other value charges the coins without setting a flag. With fewer
 * than 5 coins the store window opens instead; otherwise the flag is set, the coins are deducted
 * and saved, the dialog closes and SceneManagerController.LoadEndlessLevel starts the level.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BuyEndlessController : MonoBehaviour {
    public GameObject buyEndlessButton;
    public GameObject cancelButton;

	// Use this for initialization
	void Start () {
        buyEndlessButton.GetComponent<Button>().onClick.AddListener(buyEndlessButtonClicked);
        cancelButton.GetComponent<Button>().onClick.AddListener(cancelButtonClicked);
    }

    void buyEndlessButtonClicked()
    {
        // Exactly 5 coins is enough, and the balance then drops to 0.
        if (AdvertisingAllianceController.coinsNumber < 5)
        {
            GameController.GetGameController().storeWindow.SetActive(true);
        }
        else
        {
            if (GameController.endlessModeNumber == 0)
            {
                GameController.GetGameController().isHaveEasyEndless = true;
            }
            else if (GameController.endlessModeNumber == 1)
            {
                GameController.GetGameController().isHaveHardEndless = true;
            }
            else if (GameController.endlessModeNumber == 2)
            {
                GameController.GetGameController().isHaveLimitTimeEndless = true;
            }
            AdvertisingAllianceController.coinsNumber -= 5;
            FindObjectOfType<AdvertisingAllianceController>().SaveCoinsNumber();
            this.gameObject.SetActive(false);
            SceneManagerController.LoadEndlessLevel();
        }
    }

    void cancelButtonClicked()
    {
        this.gameObject.SetActive(false);
    }
}
