/*
 * Popup with two buttons wired in Start: the watch button shows the rewarded video when one is
 * loaded, and each button then hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchAdVideoController : MonoBehaviour {
    public GameObject watchAdVideoButton;
    public GameObject cancelButton;

    void Start () {
        watchAdVideoButton.GetComponent<Button>().onClick.AddListener(watchAdVideoButtonClicked);
        cancelButton.GetComponent<Button>().onClick.AddListener(cancelButtonClicked);
    }

    void watchAdVideoButtonClicked()
    {
        AdvertisingAllianceController advertisingAllianceController = FindObjectOfType<AdvertisingAllianceController>();
        if (advertisingAllianceController.rewardBasedVideo.IsLoaded())
        {
            Debug.LogWarning("播放广告");
            advertisingAllianceController.rewardBasedVideo.Show();
        }
        else
        {
            Debug.Log("没广告");
        }

        // The popup closes whether or not an ad was shown.
        gameObject.SetActive(false);
    }

    void cancelButtonClicked()
    {
        gameObject.SetActive(false);
    }
}
