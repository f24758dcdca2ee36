/*
 * Drives the endless modes through the Game harness. Each test starts the game with its own saved
 * ints, sends taps and waits, and reads the screen lines. Some tests also quit to read the saved
 * progress. Dot counts come from the Circle clones under the loaded level, so they tell the modes'
 * levels apart.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The endless modes and their refresh, driven as a player drives them.</summary>
public class EndlessTests
{
    /// <summary>
    /// Counts one screen line per Circle clone under the level, so it gives 0 while no level is
    /// loaded, as during the loading overlay.
    /// </summary>
    private static int Dots(List<string> screen)
    {
        return Game.Count(screen, "Level(Clone)/Circle(Clone)");
    }

    [Fact]
    public void AModeIsBoughtForFiveCoinsThenLoadsLevelsAndSavesItsProgress()
    {
        // Seven coins and a saved hard index of 2 with no unlock keys, so only the hard counter
        // starts above 1/.
        using (Game game = new Game(Game.NewPrefs(false, "CoinsNumber=7", "currentHardEndlessLevelIndex=2")))
        {
            game.Send("wait 0.5", "tap Endless Mode");
            List<string> screen = game.Show();
            Assert.Equal("1/", Game.TextOf(screen, "Canvas/DifficultyChoose/EasyButton/RightText"));
            Assert.Equal("3/", Game.TextOf(screen, "Canvas/DifficultyChoose/HardButton/RightText"));
            Assert.Equal("1/", Game.TextOf(screen, "Canvas/DifficultyChoose/LimitTimeButton/RightText"));

            game.Send("tap Easy");
            Assert.True(Game.Has(game.Show(), "Canvas/BuyEndlessWindow/BuyButton"));
            // Unlocking easy spends five coins, leaving 2 of 7, and loads its first level straight
            // away without a loading overlay.
            game.Send("tap Unlock");
            screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/BuyEndlessWindow/BuyButton"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "2"));
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 1"));
            Assert.Equal(6, Dots(screen));

            // Tracing every line completes level 1; Next then opens level 2, and the chooser
            // counter follows it to 2/.
            game.Trace();
            game.Send("wait 0.4", "tap Next");
            screen = game.Show();
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 2"));
            Assert.Equal(6, Dots(screen));
            game.Send("tap LevelsButton");
            Assert.Equal("2/", Game.TextOf(game.Show(), "Canvas/DifficultyChoose/EasyButton/RightText"));

            // Two coins are too few to unlock hard, so the store opens instead of a level, and
            // quitting saves the easy unlock and index but no hard unlock.
            game.Send("tap Hard", "tap Unlock");
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/StoreWindow/CloseButton"));
            Assert.False(Game.Has(screen, "GameScene/LevelTitle"));
            Dictionary<string, string> saved = game.Quit();
            Assert.Equal("1", saved["isHaveEasyEndless"]);
            Assert.Equal("1", saved["currentEasyEndlessLevelIndex"]);
            Assert.False(saved.ContainsKey("isHaveHardEndless"));
        }
    }

    [Fact]
    public void EachModeLoadsItsOwnDotCountWithTheLoadingOverlayWhileItsPoolIsEmpty()
    {
        // A VIP opens every mode without buying. The ranges below show that limit time levels hold
        // 7 to 15 dots, hard 7 to 11 and easy exactly 6.
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1")))
        {
            // The limit-time pool fills after the other two, unless the game started a worker for
            // each mode in one tick (a worker may end before the loop reaches the next mode).
            game.Send("tap Endless Mode", "tap Limit Time");
            List<string> screen = game.Show();
            if (!Game.Has(screen, "GameScene/LevelTitle"))
            {
                Assert.True(Game.Has(screen, "Canvas/Loading/Text", "Loading..."));
                game.Send("wait 3.3");
                if (!Game.Has(game.Show(), "GameScene/LevelTitle"))
                {
                    // Three seconds on, the pool was still empty: nothing loads until the mode is tapped again.
                    game.Send("wait 1", "tap Limit Time");
                }
            }
            Assert.InRange(Dots(game.Show()), 7, 15);

            // Each switch goes back to the chooser through LevelsButton. The next mode then loads
            // from its own pool, so the dot counts differ by mode.
            game.Send("tap LevelsButton", "tap Hard");
            Assert.InRange(Dots(game.Show()), 7, 11);
            game.Send("tap LevelsButton", "tap Easy");
            Assert.Equal(6, Dots(game.Show()));
        }
    }

    [Fact]
    public void AVipRefreshResetsTheModeAndLoadsANewLevelAfterThreeSeconds()
    {
        // Saved index 4 opens easy at level 5. The refresh clears the level and shows the overlay
        // with no dots until about three seconds later.
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1", "currentEasyEndlessLevelIndex=4")))
        {
            game.Send("wait 1", "tap Endless Mode", "tap Easy");
            Assert.True(Game.Has(game.Show(), "GameScene/LevelTitle", "level 5"));
            game.Send("tap RefreshLevelButton");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Loading/Text", "Loading..."));
            Assert.Equal(0, Dots(screen));
            game.Send("wait 3.3");
            screen = game.Show();
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 1"));
            Assert.Equal(6, Dots(screen));
            Assert.Equal("1", game.Quit()["currentEasyEndlessLevelIndex"]);
        }
    }

    [Fact]
    public void OthersRefreshThroughTheResetWindowWithFiveCoinsOrGetTheStore()
    {
        // Two runs from the same saved level 5 that differ by one coin. With five coins, Reset
        // restarts at level 1. With four, the store opens and level 5 stays in place.
        using (Game game = new Game(Game.NewPrefs(false, "isHaveEasyEndless=1", "CoinsNumber=5", "currentEasyEndlessLevelIndex=4")))
        {
            game.Send("wait 1", "tap Endless Mode", "tap Easy", "tap RefreshLevelButton");
            Assert.True(Game.Has(game.Show(), "Canvas/ResetLevelWindow/ResetButton"));
            game.Send("tap Reset", "wait 3.3");
            List<string> screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/ResetLevelWindow/ResetButton"));
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 1"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "5"));
        }
        using (Game game = new Game(Game.NewPrefs(false, "isHaveEasyEndless=1", "CoinsNumber=4", "currentEasyEndlessLevelIndex=4")))
        {
            game.Send("wait 1", "tap Endless Mode", "tap Easy", "tap RefreshLevelButton", "tap Reset");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/StoreWindow/CloseButton"));
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 5"));
        }
    }
}
