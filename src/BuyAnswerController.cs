/*
 * Sells the answer to the current level for 5 coins. With fewer coins it opens the store window;
 * otherwise it deducts and saves the coins, closes this dialog, clears the level's connecting
 * circles, auto-completes the level and records the level index as bought.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class BuyAnswerController : MonoBehaviour {
    public GameObject buyAnswerButton;
    public GameObject cancelButton;

    // Use this for initialization
    void Start()
    {
        buyAnswerButton.GetComponent<Button>().onClick.AddListener(buyAnswerButtonClicked);
        cancelButton.GetComponent<Button>().onClick.AddListener(cancelButtonClicked);
    }

    void buyAnswerButtonClicked()
    {
        if (AdvertisingAllianceController.coinsNumber < 5)
        {
            GameController.GetGameController().storeWindow.SetActive(true);
        }
        else
        {
            AdvertisingAllianceController.coinsNumber -= 5;
            FindObjectOfType<AdvertisingAllianceController>().SaveCoinsNumber();
            this.gameObject.SetActive(false);
            // Pending invokes on the background level controller are cancelled before the level is
            // auto-completed, so none of them runs on the finished level.
            GameController.GetGameController().currentBackgroundLevelController.CancelInvoke();
            GameController.GetGameController().removeAllConnectingCircleController();
            GameController.GetGameController().currentBackgroundLevelController.AutoCompline();
            GameController.GetGameController().AddLevelIndexToBoughtAnswer(GameController.levelIndex);
        }
    }

    void cancelButtonClicked()
    {
        this.gameObject.SetActive(false);
    }
}
