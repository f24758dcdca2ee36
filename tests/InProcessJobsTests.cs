using System;
using System.Linq;
using CompleteProject;
using GameServer;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>The jobs that run on the engine stand-in in the test's own process.</summary>
[Collection("Engine")]
public class InProcessJobsTests
{
    /// <summary>
    /// xUnit builds a new instance for every test, so each test starts with no saved prefs and only
    /// the empty scene.
    /// </summary>
    public InProcessJobsTests()
    {
        InProcess.Start();
    }

    [Fact]
    public void DrawSqualdSweepsAFanOrARingToItsFillAmount()
    {
        // The 100 by 100 rect gives the radius of 50 that the end-point checks below use.
        GameObject go = new GameObject("Ring", typeof(RectTransform), typeof(DrawSquald));
        ((RectTransform)go.transform).sizeDelta = new Vector2(100, 100);
        DrawSquald ring = go.GetComponent<DrawSquald>();
        ring.color = new Color(1, 0, 0);
        Player.Frame();
        // Before FillAmount is set, a frame builds a mesh with no vertices.
        Assert.Equal(0, ring.builtMesh.currentVertCount);

        ring.FillAmount = 0.5f;
        Player.Frame();
        VertexHelper fan = ring.builtMesh;
        // Half a turn draws as a fan of 179 one-degree triangles of three vertices each. Every
        // triangle's third vertex is the centre. Worked out: the last outer point sits at 179
        // degrees, so x = -50·cos 179° ≈ 49.99 and y = -50·sin 179° ≈ -0.87.
        Assert.Equal(179 * 3, fan.currentVertCount);
        Assert.All(Enumerable.Range(0, 179), step => Assert.Equal(Vector3.zero, fan.vertices[step * 3 + 2].position));
        Vector3 end = fan.vertices[178 * 3 + 1].position;
        Assert.Equal(-50 * Math.Cos(179 * Math.PI / 180), end.x, 3);
        Assert.Equal(-50 * Math.Sin(179 * Math.PI / 180), end.y, 3);
        Assert.All(fan.vertices, v => Assert.Equal(new Color(1, 0, 0), v.color));

        // With fill off, a full turn draws 360 steps of 5 vertices and 9 indices (three
        // triangles). The first two vertices are white and the third takes the colour. The fourth
        // lies at x = -45, and the fifth is a transparent vertex at the centre.
        ring.fill = false;
        ring.FillAmount = 1f;
        Player.Frame();
        VertexHelper band = ring.builtMesh;
        Assert.Equal(360 * 5, band.currentVertCount);
        Assert.Equal(360 * 9, band.indices.Count);
        Assert.Equal(Color.white, band.vertices[0].color);
        Assert.Equal(Color.white, band.vertices[1].color);
        Assert.Equal(new Color(1, 0, 0), band.vertices[2].color);
        Assert.Equal(-45, band.vertices[3].position.x, 3);
        Assert.Equal(Vector3.zero, band.vertices[4].position);
        Assert.Equal(0, band.vertices[4].color.a);
    }

    [Fact]
    public void SceneToCodeLogsTheDotsAsCodeAndDrawsTheOrder()
    {
        // The dots sit at z 98. The logged code writes only each dot's x and y, each times radius,
        // and always uses GameController.circleZ for z.
        GameObject lines = new GameObject("PlaceholderLines", typeof(LineRenderer));
        GameObject a = new GameObject("A");
        a.transform.position = new Vector3(1, 2, 98);
        GameObject b = new GameObject("B");
        b.transform.position = new Vector3(-1.5f, 0.5f, 98);
        SceneToCode code = new GameObject("SceneToCode", typeof(SceneToCode)).GetComponent<SceneToCode>();
        code.placeholderLines = lines;
        code.circles = new[] { a, b };
        code.circleOrder = new[] { a, b, a };
        Player.Frame();
        Assert.Equal("circles = new GameObject[2];circlePoss = new Vector3[circles.Length];"
            + "circlePoss[0] = new Vector3(1f * radius, 2f * radius, GameController.circleZ);"
            + "circlePoss[1] = new Vector3(-1.5f * radius, 0.5f * radius, GameController.circleZ);", Player.ConsoleLines.Last());
        // The placeholder LineRenderer gets one point per circleOrder entry: a, b, a gives 3
        // points, with b at index 1 and a back at index 2.
        LineRenderer order = lines.GetComponent<LineRenderer>();
        Assert.Equal(3, order.positionCount);
        Assert.Equal(new Vector3(-1.5f, 0.5f, 98), order.GetPosition(1));
        Assert.Equal(new Vector3(1, 2, 98), order.GetPosition(2));
    }

    [Fact]
    public void ClearConsoleEmptiesTheConsole()
    {
        Debug.Log("a line");
        Assert.NotEmpty(Player.ConsoleLines);
        GameController.ClearConsole();
        Assert.Empty(Player.ConsoleLines);
    }

    /// <summary>The start's "Main" scene on a game server of its own, with today's bonus taken.</summary>
    private static WebServer LoadMain()
    {
        // The caller must Stop the returned server when it is done.
        WebServer server = new WebServer(0);
        Scenes.Register(server.Start());
        PlayerPrefs.SetInt(Game.Today, 1);
        Player.LoadScene("Main");
        // One frame lets Main's start-up code run before the caller looks up its objects.
        Player.Frame();
        return server;
    }

    [Fact]
    public void RewardButtonsHideWhileNoVideoIsLoaded()
    {
        WebServer server = LoadMain();
        // All reward buttons start out shown. A fresh RewardBasedVideoAd has no video loaded, and
        // after 1.1 s the controller has hidden every one of them.
        AdvertisingAllianceController ads = UnityEngine.Object.FindObjectOfType<AdvertisingAllianceController>();
        Assert.All(ads.rewardVideoAdButtons, button => Assert.True(button.activeSelf));
        ads.rewardBasedVideo = new RewardBasedVideoAd();
        InProcess.Run("wait 1.1");
        Assert.All(ads.rewardVideoAdButtons, button => Assert.False(button.activeSelf));
        server.Stop();
    }

    [Fact]
    public void PaidPurchasesGiveCoinsAndRemoveAdsAndTheStoreButton()
    {
        WebServer server = LoadMain();
        // Playing level 1 from the chooser and going back logs a banner. This shows ads are on
        // before anything is bought.
        InProcess.Run("tap Level Mode");
        InProcess.Run("tap 1");
        InProcess.Run("tap LevelsButton");
        InProcess.Run("tap Back");
        Assert.Contains(Player.ConsoleLines, line => line.StartsWith("Ads: banner") && line.EndsWith("shown at the bottom"));

        // This approves purchases. In ServicesTests, where it is not called, every purchase is
        // declined.
        UnityPurchasing.ApprovePurchasesInTest();
        InProcess.Run("tap Store");
        InProcess.Run("tap 50 coins");
        // The coins start at 0 here, so the pack's 50 shows both in the static field and in the
        // saved "CoinsNumber".
        Assert.Equal(50, AdvertisingAllianceController.coinsNumber);
        Assert.Equal(50, PlayerPrefs.GetInt("CoinsNumber", 0));
        // Removing ads makes the player a VIP and saves that. It hides both the menu's store
        // button and the store window, and logs the banner's removal.
        InProcess.Run("tap Remove ads");
        Assert.True(GameController.isVIP);
        Assert.Equal(1, PlayerPrefs.GetInt("isVIP", 0));
        Assert.False(UnityEngine.Object.FindObjectOfType<MainController>().storeButton.activeSelf);
        Assert.False(GameController.GetGameController().storeWindow.activeSelf);
        Assert.Contains(Player.ConsoleLines, line => line.StartsWith("Ads: banner") && line.EndsWith("removed"));
        server.Stop();
    }
}
