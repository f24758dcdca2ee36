/*
 * Pulses its transform's scale between about 1 and 1.1 while the global loaded-ad flag is set, and
 * on mouse release opens the game controller's watch-ad window if a rewarded video is loaded.
 */
using UnityEngine;

public class videoAdController : MonoBehaviour
{
    bool isCouldPlay;//是否可以播放视频广告
    public bool isNeedZoomAnimation = true;//是否需要放大缩小动画
    bool isZoom = true;

    void Update ()
    {
        isCouldPlay = AdvertisingAllianceController.isLoadedVideoAd;

        if (isCouldPlay)
        {
            if (isNeedZoomAnimation)
            {
                Vector3 size = transform.localScale;

                // At 0.001 per frame a half-cycle takes about 100 frames; only x is compared
                // because all axes change together, and because the flip happens after a bound is
                // crossed, scale overshoots slightly.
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
                if (size.x < min)
                {
                    isZoom = true;
                }
                else if (size.x > max)
                {
                    isZoom = false;
                }

                transform.localScale = size;
            }
            else
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
                isZoom = true;
            }

        }
        else
        {
            // With no ad ready, the object stays at unit scale and the next pulse begins by
            // growing.
            transform.localScale = new Vector3(1f, 1f, 1f);
            isZoom = true;
        }
    }
    /// <summary>
    /// Unity calls OnMouseUp when a press that began on this object's collider is released.
    /// </summary>
    void OnMouseUp()
    {
        AdvertisingAllianceController advertisingAllianceController = FindObjectOfType<AdvertisingAllianceController>();
        if (advertisingAllianceController.rewardBasedVideo.IsLoaded())
        {
            // Opens the window rather than playing the ad directly.
            GameController.GetGameController().watchAdVideoWindow.SetActive(true);
            
        }
        else
        {
            Debug.Log("没广告");
        }
    }
}
