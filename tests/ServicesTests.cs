/*
 * Covers the jobs that reach the game's outside services through Game sessions. Console lines
 * starting with "Ads:", "Store:" and "Android:" record each call to the ads, store and Android
 * layers. Game.Server exposes the game server's urge count, and the second Game argument sets the
 * count the server starts with. Prefs are read back through Quit, and a reopened prefs file checks
 * what survives a restart.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The jobs that go to the game's outside services: ads, the game server, the store and Android.</summary>
public class ServicesTests
{
    [Fact]
    public void AWatchedVideoAddsTenSavedCoinsWhileItsButtonPulsesAndAVipSeesInfinity()
    {
        using (Game game = new Game(Game.NewPrefs(false, "CoinsNumber=5")))
        {
            // The test waits until the watch-ad button shows its colour #B09AED. A scale whose
            // text begins "1." shows that it is pulsing. A watched video adds 10 coins (5 becomes
            // 15), and they are saved.
            string button = game.WaitFor(s => s.Any(line => line.StartsWith("Canvas/Menu/WatchAdButton ") && line.Contains("#B09AED")))
                .Single(line => line.StartsWith("Canvas/Menu/WatchAdButton "));
            Assert.Contains("colour #B09AED scale 1.", button);
            game.Send("tap WatchAdButton");
            Assert.True(Game.Has(game.Show(), "Canvas/Menu/Coins", "15"));
            Assert.Equal("15", game.Quit()["CoinsNumber"]);
        }
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1", "CoinsNumber=5")))
        {
            // For a VIP, the coins read "∞" and no watch-ad button is shown.
            game.Send("wait 1.2");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "∞"));
            Assert.False(Game.Has(screen, "Canvas/Menu/WatchAdButton"));
        }
    }

    [Fact]
    public void TheDailyBonusComesOnceADay()
    {
        string prefs = Game.NewPrefs(true, "CoinsNumber=3");
        using (Game game = new Game(prefs))
        {
            // The daily bonus adds 10 coins, so 3 becomes 13. OK closes its window.
            List<string> screen = game.WaitFor(s => Game.Has(s, "Canvas/DailyBonusWindow/OKButton") && Game.Has(s, "Canvas/Menu/Coins", "13"));
            Assert.True(Game.Has(screen, "Canvas/DailyBonusWindow/OKButton"));
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "13"));
            game.Send("tap OK");
            Assert.False(Game.Has(game.Show(), "Canvas/DailyBonusWindow/OKButton"));
            game.Quit();
        }
        // A second session on the same prefs file does not offer the bonus again, and the coins
        // stay at 13.
        using (Game game = new Game(prefs))
        {
            game.Send("wait 1");
            List<string> screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/DailyBonusWindow/OKButton"));
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "13"));
        }
    }

    [Fact]
    public void TheStoreDeclinesEveryPurchaseAndCloses()
    {
        using (Game game = new Game(Game.NewPrefs(false, "CoinsNumber=3")))
        {
            // With purchases not approved, each purchase logs "not paid" for its product. Restore
            // is logged against no_ads. The store stays open and the coins stay at 3, and isVIP is
            // never saved.
            game.Send("tap Store", "tap 50 coins", "tap Remove ads", "tap Subscribe", "tap Restore purchases");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/StoreWindow/CloseButton"));
            Assert.True(Game.Has(screen, "Canvas/Menu/StoreButton"));
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "3"));
            Assert.Equal(new[] { "Store: 50_coins not paid", "Store: no_ads not paid", "Store: no_ads_subscription not paid", "Store: no_ads not paid" },
                game.Console.Where(line => line.StartsWith("Store: ")));
            game.Send("tap Close");
            Assert.False(Game.Has(game.Show(), "Canvas/StoreWindow/CloseButton"));
            Dictionary<string, string> saved = game.Quit();
            Assert.False(saved.ContainsKey("isVIP"));
            Assert.Equal("3", saved["CoinsNumber"]);
        }
    }

    [Fact]
    public void ABannerShowsAtEachLevelStartForOthersThanVips()
    {
        using (Game game = new Game(Game.NewPrefs(false)))
        {
            // A non-VIP sees one banner at each level start, so playing levels 1 and 2 gives two.
            // A VIP sees none.
            game.Send("tap Level Mode", "tap 1");
            game.Trace();
            game.Send("wait 0.4", "tap Next");
            game.Show();
            Assert.Equal(2, game.Console.Count(line => line.StartsWith("Ads: banner") && line.EndsWith("shown at the bottom")));
            Assert.Contains("HandleAdLoaded event received", game.Console);
        }
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1")))
        {
            game.Send("tap Level Mode", "tap 1");
            game.Show();
            Assert.DoesNotContain(game.Console, line => line.StartsWith("Ads: banner"));
        }
    }

    [Fact]
    public void UrgingTheAuthorCountsOnceOnTheServer()
    {
        // The server starts with 41 urges. One tap raises it to 42 and turns the button grey
        // (#808080). A second tap, even after 0.3 s, changes neither the count shown nor the
        // server's.
        using (Game game = new Game(Game.NewPrefs(false), 41))
        {
            Assert.True(Game.Has(game.WaitFor(s => Game.Has(s, "Canvas/Menu/UrgeAuthor/UrgeCount", "41 Times")), "Canvas/Menu/UrgeAuthor/UrgeCount", "41 Times"));
            game.Send("tap Urge the author");
            List<string> screen = game.WaitFor(s => game.Server.UrgeCount == 42);
            Assert.True(Game.Has(screen, "Canvas/Menu/UrgeAuthor/UrgeCount", "42 Times"));
            Assert.Contains(screen, line => line.StartsWith("Canvas/Menu/UrgeAuthor/UrgeAuthorButton ") && line.Contains("colour #808080"));
            Assert.Equal(42, game.Server.UrgeCount);
            game.Send("tap Urge the author", "wait 0.3");
            Assert.True(Game.Has(game.Show(), "Canvas/Menu/UrgeAuthor/UrgeCount", "42 Times"));
            Assert.Equal(42, game.Server.UrgeCount);
        }
    }

    [Fact]
    public void WriteReviewAsksAndroidToOpenTheGamesPageInTheStoreApp()
    {
        using (Game game = new Game(Game.NewPrefs(false)))
        {
            game.Send("tap Write a review");
            game.Show();
            List<string> android = game.Console.Where(line => line.StartsWith("Android: ")).ToList();
            Assert.Equal(6, android.Count);
            Assert.Equal("Android: android.content.Intent.setAction(android.content.Intent.ACTION_VIEW)", android[1]);
            Assert.StartsWith("Android: android.net.Uri.parse(market://details?id=", android[2]);
            Assert.Equal("Android: android.content.Intent.setPackage(com.android.vending)", android[4]);
            Assert.Equal("Android: com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent)", android[5]);
        }
    }
}
