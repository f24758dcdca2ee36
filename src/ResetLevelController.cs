/*
 * Regenerates the current endless level. With fewer than 5 coins it opens the store window;
 * otherwise, only in endless mode, it casts the current level controller to AutoLevelController,
 * calls RefreshLevel and closes the dialog, and outside endless mode the click does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class ResetLevelController : MonoBehaviour {
    public GameObject resetButton;
    public GameObject cancelButton;

    // Use this for initialization
    void Start()
    {
        resetButton.GetComponent<Button>().onClick.AddListener(resetLevelButtonClicked);
        cancelButton.GetComponent<Button>().onClick.AddListener(cancelButtonClicked);
    }

    void resetLevelButtonClicked()
    {
        if (AdvertisingAllianceController.coinsNumber < 5)
        {
            GameController.GetGameController().storeWindow.SetActive(true);
        }
        else
        {
            if (GameController.GetGameController().isEndlessMode)
            {
                AutoLevelController autoLevel = (AutoLevelController)GameController.GetGameController().currentLevelController;
                autoLevel.RefreshLevel();
                this.gameObject.SetActive(false);
            }
        }
    }

    void cancelButtonClicked()
    {
        this.gameObject.SetActive(false);
    }
}
