/*
 * Drives a watch-video-ad button: each frame it copies the global loaded-ad flag into isCouldPlay
 * and pulses the button's scale while an ad is ready. Once a second, IsVideoAdLoaded hides the
 * button for VIP players and swaps the tint and icon sprites based on that same isCouldPlay, so
 * the look can lag the flag by up to a second. The click listener is attached 0.7 seconds after
 * Start, and only then does isCouldClick become true; a click shows the rewarded video if it is
 * loaded.
 */
using UnityEngine;
using UnityEngine.UI;

public class WatchAdButtonController : MonoBehaviour
{
    public GameObject watchAdIcon;
    public GameObject coinsIcon;
    public bool isCouldClick = false;

    bool isCouldPlay;
    public bool isNeedZoomAnimation = true;
    bool isZoom = true;

    void Start()
    {
        InvokeRepeating("IsVideoAdLoaded", 0, 1);
        Invoke("AddAdClickDeal", 0.7f);
    }

    void Update ()
    {
        isCouldPlay = AdvertisingAllianceController.isLoadedVideoAd;

        if (isCouldPlay)
        {
            if (isNeedZoomAnimation)
            {
                Vector3 size = GetComponent<RectTransform>().localScale;

                // Scale changes by 0.001 per frame, so a sweep from 1 to 1.1 takes about 100
                // frames, and its duration depends on frame rate.
                float speed = 0.001f;
                if (isZoom)
                {
                    size.x += speed;
                    size.y += speed;
                    size.z += speed;
                }
                else
                {
                    size.x -= speed;
                    size.y -= speed;
                    size.z -= speed;
                }

                float min = 1f;
                float max = 1.1f;
                // Only x is checked because all three axes move together; the direction flips only
                // after a bound is crossed, so scale overshoots slightly, for example to about
                // 1.101 before it starts shrinking.
                if (size.x < min)
                {
                    isZoom = true;
                }
                else if (size.x > max)
                {
                    isZoom = false;
                }

                GetComponent<RectTransform>().localScale = size;
            }
            else
            {
                // Without the animation, or with no ad ready, scale resets to 1 and the next pulse
                // starts by growing.
                GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                isZoom = true;
            }

        }
        else
        {
            GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
            isZoom = true;
        }
    }

    void AddAdClickDeal ()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(watchAdVideoButtonClicked);
        isCouldClick = true;
    }

    void IsVideoAdLoaded()
    {
        if (GameController.isVIP)
        {
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);
        }

        if (isCouldPlay)
        {
            // Equal red, green and blue components in the other branch give grey, marking the
            // button as unavailable.
            GetComponent<Image>().color = new Color(176 / 255.0f, 154 / 255.0f, 237 / 255.0f);

            // Sprites are loaded by name from a Resources folder on every check.
            watchAdIcon.GetComponent<Image>().sprite = Resources.Load("videoAd", typeof(Sprite)) as Sprite;
            coinsIcon.GetComponent<Image>().sprite = Resources.Load("coin", typeof(Sprite)) as Sprite;

            isCouldPlay = true;
        }
        else
        {
            GetComponent<Image>().color = new Color(176 / 255.0f, 176 / 255.0f, 176 / 255.0f);

            watchAdIcon.GetComponent<Image>().sprite = Resources.Load("videoAd_NoAd", typeof(Sprite)) as Sprite;
            coinsIcon.GetComponent<Image>().sprite = Resources.Load("coin_decolorization", typeof(Sprite)) as Sprite;

            isCouldPlay = false;
        }
    }

    private void watchAdVideoButtonClicked()
    {
        // The controller is looked up again on each click.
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
    }
}
