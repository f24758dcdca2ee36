/*
 * Manages Google Mobile Ads rewarded video and interstitial ads and the player's coin balance. The
 * balance lives in the static coinsNumber and is stored in PlayerPrefs under "CoinsNumber". Start
 * runs as a Unity coroutine: it sets button visibility from GameController.isVIP, initializes the
 * SDK and wires the rewarded-video callbacks for non-VIP players, loads the saved balance, asks
 * the game server for the time to grant a once-per-day bonus, and then loads an interstitial. A
 * once-per-second poll and the per-frame Update keep the reward buttons and coin labels in step
 * with ad readiness and VIP status. Ad callbacks re-request ads after failures and closes, and a
 * granted reward adds coins and saves them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class AdvertisingAllianceController : MonoBehaviour {

    /// <summary>
    /// Assigned in Start only for non-VIP players; IsVideoAdLoaded reads it only when the player is
    /// not VIP.
    /// </summary>
    public RewardBasedVideoAd rewardBasedVideo;
    public GameObject dailyBonusWindow;
    /// <summary>
    /// Buttons offering a rewarded video; shown while a video is loaded (or in debug builds) and
    /// hidden for VIP players.
    /// </summary>
    public GameObject[] rewardVideoAdButtons;
    public GameObject[] coinObjects;
    /// <summary>
    /// Each entry should carry a UI Text or a TextMesh; Update writes the balance into whichever it
    /// finds and skips objects that have neither.
    /// </summary>
    public GameObject[] coinNumberUis;
    public Font classicLineFont;
    public Font defaultLineFont;
    /// <summary>
    /// Base address of the game server; Start appends the route query for the time request.
    /// </summary>
    public string gameServerUrl = "http://203.0.113.10/index.php";

    /// <summary>
    /// Shared coin balance; because it is static, other classes add to it directly and then call
    /// SaveCoinsNumber on an instance to persist it.
    /// </summary>
    public static int coinsNumber = 0;
    /// <summary>
    /// Written by IsVideoAdLoaded once per second and read by Update every frame to show or hide
    /// the reward buttons.
    /// </summary>
    public static bool isLoadedVideoAd = false;

    public BannerView bannerView;
    public InterstitialAd interstitial;

    private string iOSAppId = "YOUR_ADMOB_APP_ID";
    private string androidAppId = "YOUR_ADMOB_APP_ID";

    private string iOSBanner = "YOUR_BANNER_AD_UNIT_ID";
    private string androidBanner = "YOUR_BANNER_AD_UNIT_ID";

    private string iOSInterstitial = "YOUR_INTERSTITIAL_AD_UNIT_ID";
    private string androidInterstitial = "YOUR_INTERSTITIAL_AD_UNIT_ID";

    private string iOSRewardVideo = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";
    private string androidRewardVideo = "YOUR_REWARDED_VIDEO_AD_UNIT_ID";

    /// <summary>
    /// Runs as a coroutine because it waits on a web request; everything after yield return www
    /// happens frames later, once the response has arrived.
    /// </summary>
    IEnumerator Start () {
        bannerView = null;
        // Sets only the initial visibility; Update and the poll overwrite it afterwards.
        if(!GameController.isVIP)
        {
            foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
            {
                rewardVideoAdButton.SetActive(true);
            }
            foreach (GameObject coinObject in coinObjects)
            {
                coinObject.SetActive(true);
            }
        }
        else
        {
            foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
            {
                rewardVideoAdButton.SetActive(false);
            }
            foreach (GameObject coinObject in coinObjects)
            {
                coinObject.SetActive(false);
            }
        }

        // Debug builds keep this literal ID; any other build uses androidAppId.
        string appId = "ca-app-pub-3940256099942544~3347511713";
        if (!GameController.isDebug)
        {
            appId = androidAppId;
        }

        // VIP players skip SDK initialization and the rewarded-video setup, so rewardBasedVideo is
        // not assigned here for them.
        if(!GameController.isVIP)
        {
            // Initialize the Google Mobile Ads SDK.
            MobileAds.Initialize(appId);

            // RewardBasedVideoAd.Instance is the SDK's shared singleton, so the handlers are added
            // to that one object.
            rewardBasedVideo = RewardBasedVideoAd.Instance;
            rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
            rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
            rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
            rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
            rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;

            // First load request; later ones come from the failed-to-load and closed handlers.
            RequestRewardBasedVideo();
        }

        if (!GameController.isDebug)
        {
            // Polls ad readiness every second, starting immediately; debug builds never start the
            // poll, so isLoadedVideoAd keeps its current value.
            InvokeRepeating("IsVideoAdLoaded", 0f, 1f);
        }
        // The saved balance is loaded before the daily bonus, so the bonus is added on top of the
        // stored value.
        LoadCoinsNumber();

        if (!GameController.isVIP)
        {
            // The using block disposes the WWW request once the response has been handled.
            using (WWW www = new WWW(gameServerUrl + "?r=site/get-time"))
            {
                yield return www;
                int seconds;
                // A response that does not parse as an int skips the bonus for this run.
                if (int.TryParse(www.text, out seconds))
                {
                    // Whole days from the server's seconds count: 200000 / 86400 gives day 2, and
                    // every second within that day yields the same number.
                    int day = seconds/(60*60*24);

                    // The day number itself is the PlayerPrefs key, so each day has its own flag;
                    // 0 means the bonus has not been claimed for that day.
                    int isSignIn = PlayerPrefs.GetInt(day.ToString(), 0);
                    if (isSignIn == 0)
                    {
                        dailyBonusWindow.SetActive(true);
                        // Adds 10 to the in-memory balance, then saves it and sets the day flag,
                        // so a later Start on the same day reads 1 and grants nothing.
                        coinsNumber += 10;

                        SaveCoinsNumber();
                        PlayerPrefs.SetInt(day.ToString(), 1);
                        PlayerPrefs.Save();
                    }
                }
            }
        }
        // Runs for VIP and non-VIP players alike, and only after the time request has finished or
        // been skipped.
        LoadInterstitial();
    }

    /// <summary>
    /// Reapplies visibility, text and font every frame, so a change to isVIP or coinsNumber
    /// anywhere appears on the next frame with no further calls.
    /// </summary>
    void Update()
    {
        if (!GameController.isVIP)
        {
            // Follows the poll; in debug builds nothing polls, so the buttons stay shown.
            foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
            {
                rewardVideoAdButton.SetActive(isLoadedVideoAd || GameController.isDebug);
            }

            for (int i=0;i< coinNumberUis.Length;i++)
            {
                if(coinNumberUis[i].GetComponent<Text>() != null)
                {
                    // Concatenating with an empty string turns the int into text, e.g. 25 becomes
                    // "25".
                    coinNumberUis[i].GetComponent<Text>().text = string.Empty + coinsNumber;
                    coinNumberUis[i].GetComponent<Text>().font = defaultLineFont;
                }
                else if (coinNumberUis[i].GetComponent<TextMesh>() != null)
                {
                    coinNumberUis[i].GetComponent<TextMesh>().text = coinsNumber.ToString();
                    coinNumberUis[i].GetComponent<TextMesh>().font = defaultLineFont;
                }
            }
        }
        else
        {
            // VIP players see an infinity sign in the classic font instead of a count; the stored
            // balance is not displayed.
            foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
            {
                rewardVideoAdButton.SetActive(false);
            }

            for (int i = 0; i < coinNumberUis.Length; i++)
            {
                if (coinNumberUis[i].GetComponent<Text>() != null)
                {
                    coinNumberUis[i].GetComponent<Text>().text = "∞";
                    coinNumberUis[i].GetComponent<Text>().font = classicLineFont;
                }
                else if (coinNumberUis[i].GetComponent<TextMesh>() != null)
                {
                    coinNumberUis[i].GetComponent<TextMesh>().text = "∞";
                    coinNumberUis[i].GetComponent<TextMesh>().font = classicLineFont;
                }
            }
        }
    }

    /// <summary>
    /// Builds a new banner view on each call and starts loading it with a request that registers
    /// two test device IDs.
    /// </summary>
    public void LoadBannerView()
    {
        string adBannerID = "ca-app-pub-3940256099942544/6300978111";
        if (!GameController.isDebug)
        {
            adBannerID = androidBanner;
        }
        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adBannerID, AdSize.Banner, AdPosition.Bottom);

        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder()

            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")

            .Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

    void LoadInterstitial()
    {
        string interstitialID = "ca-app-pub-3940256099942544/1033173712";
        if (!GameController.isDebug)
        {
            interstitialID = androidInterstitial;
        }
        // Creates the InterstitialAd and attaches its handlers once; later loads go through
        // RequestInterstitial on this same object.
        interstitial = new InterstitialAd(interstitialID);
        // Called when an ad request has successfully loaded.
        interstitial.OnAdLoaded += HandleOnAdLoaded;
        // Called when an ad request failed to load.
        interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
        // Called when an ad is shown.
        interstitial.OnAdOpening += HandleOnAdOpened;
        // Called when the ad is closed.
        interstitial.OnAdClosed += HandleOnAdClosed;
        // Called when the ad click caused the user to leave the application.
        interstitial.OnAdLeavingApplication += HandleOnAdLeavingApplication;

        RequestInterstitial();
    }

    /// <summary>
    /// Sends a plain request on the existing interstitial; it must come after LoadInterstitial,
    /// because interstitial is null before that.
    /// </summary>
    void RequestInterstitial()
    {
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public void ShowInterstitial()
    {
        // Does nothing when no ad has finished loading; the call does not queue a later show.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    /// <summary>
    /// Called by name through InvokeRepeating once per second. It is the only method here that sets
    /// isLoadedVideoAd, and it also toggles the coin objects, which Update leaves alone.
    /// </summary>
    private void IsVideoAdLoaded()
    {
        if(GameController.isVIP)
        {
            isLoadedVideoAd = false;

            foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
            {
                rewardVideoAdButton.SetActive(false);
            }
            foreach (GameObject coinObject in coinObjects)
            {
                coinObject.SetActive(false);
            }
        }
        else
        {
            // Reached only for non-VIP players, the only ones for whom Start assigns
            // rewardBasedVideo.
            if (rewardBasedVideo.IsLoaded())
            {
                isLoadedVideoAd = true;

                foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
                {
                    rewardVideoAdButton.SetActive(true);
                }
                foreach (GameObject coinObject in coinObjects)
                {
                    coinObject.SetActive(true);
                }
            }
            else
            {
                isLoadedVideoAd = false;

                foreach (GameObject rewardVideoAdButton in rewardVideoAdButtons)
                {
                    rewardVideoAdButton.SetActive(false);
                }
                foreach (GameObject coinObject in coinObjects)
                {
                    coinObject.SetActive(false);
                }
            }
        }
    }

    #region Interstitial callback handlers
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received");
    }

    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleFailedToReceiveAd event received with message: " + args.Message);

        // Retries at once after a failure, with no delay or attempt limit, so repeated failures
        // keep sending requests.
        RequestInterstitial();
    }

    public void HandleOnAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");

        // A shown interstitial is not reused, so a fresh one is requested for the next
        // ShowInterstitial call.
        RequestInterstitial();
    }

    public void HandleOnAdLeavingApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeavingApplication event received");
    }

    #endregion

    #region RewardBasedVideo callback handlers
    /// <summary>
    /// Chooses the ad unit ID the same way as the other loaders and loads it into the shared
    /// rewardBasedVideo; called from Start and from the failed and closed handlers.
    /// </summary>
    private void RequestRewardBasedVideo()
    {
        string adRewardVideoID = "ca-app-pub-3940256099942544/5224354917";
        if (!GameController.isDebug)
        {
            adRewardVideoID = androidRewardVideo;
        }
        AdRequest request = new AdRequest.Builder()

            .AddTestDevice("TEST_DEVICE_ID_1")
            .AddTestDevice("TEST_DEVICE_ID_2")

            .Build();
        rewardBasedVideo.LoadAd(request, adRewardVideoID);
    }

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);

        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");

        // Requests the next video once the current one closes, so the poll can show the buttons
        // again after it loads.
        RequestRewardBasedVideo();
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);

        // Grants a fixed 10 coins; the amount and type in args are only logged.
        coinsNumber += 10;
        SaveCoinsNumber();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion

    /// <summary>
    /// For VIP players a fixed 800 is stored instead of the in-memory balance; otherwise the
    /// current coinsNumber is written, and PlayerPrefs.Save flushes it to disk.
    /// </summary>
    public void SaveCoinsNumber()
    {
        if(GameController.isVIP)
        {
            PlayerPrefs.SetInt("CoinsNumber", 800);
        }
        else
        {
            PlayerPrefs.SetInt("CoinsNumber", coinsNumber);
        }
        
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Static, so it runs without an instance. VIP players get 900 and others the stored value (0
    /// if nothing was saved); debug builds then override either result with 900.
    /// </summary>
    public static void LoadCoinsNumber()
    {
        if(GameController.isVIP)
        {
            coinsNumber = 900;
        }
        else
        {
            coinsNumber = PlayerPrefs.GetInt("CoinsNumber", 0);
        }

        if (GameController.isDebug)
        {
            coinsNumber = 900;
        }
    }

}
