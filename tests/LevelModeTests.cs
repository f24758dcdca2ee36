/*
 * Drives the menu, the level chooser and the fixed levels as a player would. Each test opens a
 * Game session from a prefs file made by Game.NewPrefs with chosen saved values. It sends text
 * commands such as "tap", "press", "drag", "release", "wait" and "back", and reads the screen from
 * Show as lines naming an object path with its points or text. Game.Has, Game.Points and
 * Game.Count query those lines. Quit returns the saved prefs as a dictionary, and a later session
 * can reopen the same prefs file to test persistence. The private helpers turn screen points into
 * pixel pairs, distances and line partners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

/// <summary>The jobs of the menu, the level chooser and the fixed levels, driven as a player drives them.</summary>
public class LevelModeTests
{
    /// <summary>
    /// Counts the connected lines now shown in the level, which is how these tests measure what the
    /// player or a hint has drawn.
    /// </summary>
    private static int Connected(List<string> screen)
    {
        return Game.Count(screen, "Level(Clone)/ConnectedLine");
    }

    /// <summary>The dots that the level's lines join to the given dot.</summary>
    private static List<string> Joined(List<string> screen, string dot)
    {
        List<string> lines = Game.Points(screen, "Level(Clone)/Line");
        // The level's line points come in pairs, with the two ends of a line at indices 2k and
        // 2k+1. XOR with 1 flips an index to its partner: 4 becomes 5 and 5 becomes 4. So every
        // end equal to dot yields the dot at the line's other end.
        return Enumerable.Range(0, lines.Count).Where(i => lines[i] == dot).Select(i => lines[i ^ 1]).ToList();
    }

    /// <summary>A screen point "x y" as its two pixel numbers.</summary>
    private static int[] Xy(string point)
    {
        // For example, "120 340" becomes [120, 340]. A part that is not an integer makes int.Parse
        // throw.
        return point.Split(' ').Select(int.Parse).ToArray();
    }

    private static double Distance(string a, string b)
    {
        int[] p = Xy(a);
        int[] q = Xy(b);
        // The squares are summed in int before the square root. For example, "0 0" and "3 4" are 5
        // apart.
        return Math.Sqrt((p[0] - q[0]) * (p[0] - q[0]) + (p[1] - q[1]) * (p[1] - q[1]));
    }

    [Fact]
    public void StartShowsProgressAndCoinsAndHidesTheStoreForAVip()
    {
        // The menu shows clearLevelIndex as is ("7/50") but the hard endless index plus one ("5/"
        // for 4). The store button shows only for a player without isVIP=1.
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=7", "CoinsNumber=20", "currentHardEndlessLevelIndex=4")))
        {
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Menu/LevelModeButton/Text", "Level Mode   7/50"));
            Assert.True(Game.Has(screen, "Canvas/Menu/EndlessModeButton/RightText", "5/"));
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "20"));
            Assert.True(Game.Has(screen, "Canvas/Menu/StoreButton"));
        }
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1")))
        {
            Assert.False(Game.Has(game.Show(), "Canvas/Menu/StoreButton"));
        }
    }

    [Fact]
    public void ChooserShowsClearedCurrentAndLockedLevelsAndGoesBack()
    {
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=3")))
        {
            game.Send("tap Level Mode");
            List<string> screen = game.Show();
            // Two pages of 25 buttons make up the 50 levels.
            Assert.Equal(25, screen.Count(line => line.Contains("/Page1/LevelChooseButton(Clone) [button]")));
            Assert.Equal(25, screen.Count(line => line.Contains("/Page2/LevelChooseButton(Clone) [button]")));
            // The index of the button whose text is "3", counted over all button texts, also picks
            // level 3 in Page1's list, since level 3 falls within the first page's 25. The
            // question marker of the current level sits 30 pixels above the level number's text,
            // in y.
            string three = Game.Points(screen, "Canvas/LevelChoose/Scroll/ScrollView/Page1/LevelChooseButton(Clone)/Text")
                [screen.Where(line => line.Contains("LevelChooseButton(Clone)/Text ")).ToList().FindIndex(line => line.Contains("\"3\""))];
            string[] xy = three.Split(' ');
            Assert.Equal(new[] { xy[0] + " " + (int.Parse(xy[1]) - 30) }, Game.Points(screen, "Canvas/LevelChoose/Scroll/ScrollView/Page1/LevelChooseButton(Clone)/LevelQues"));
            // With clearLevelIndex=3, levels 1 to 3 are open and the other 47 show locked. Tapping
            // locked level 5 leaves the chooser up.
            Assert.Equal(47, screen.Count(line => line.Contains("/LevelLock \"locked\"")));

            game.Send("tap 5");
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/LevelChoose/Title"));
            Assert.False(Game.Has(screen, "GameScene/LevelTitle"));

            game.Send("tap Back");
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Menu/LevelModeButton"));
            Assert.False(Game.Has(screen, "Canvas/LevelChoose/Title"));
        }
    }

    [Fact]
    public void PlayingDrawsOnlyTheFiguresLinesAndRewardsOnlyAFirstClear()
    {
        // With clearLevelIndex=2, level 1 is already cleared. Tracing it shows Next but no coin
        // reward, and the coins stay 0.
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=2")))
        {
            game.Send("tap Level Mode", "tap 1");
            game.Trace();
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/PopUps/NextButton"));
            Assert.False(Game.Has(screen, "Canvas/PopUps/RewardView/RewardCoinsNumberText"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "0"));

            game.Send("wait 0.4", "tap Next");
            screen = game.Show();
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 2"));
            // Each line is stored in both directions so a dot pair can be checked without regard
            // to order.
            List<string> lines = Game.Points(screen, "Level(Clone)/Line");
            HashSet<string> joined = new HashSet<string>();
            for (int i = 0; i < lines.Count; i += 2)
            {
                joined.Add(lines[i] + "|" + lines[i + 1]);
                joined.Add(lines[i + 1] + "|" + lines[i]);
            }
            List<string> dots = Game.Points(screen, "Level(Clone)/Circle(Clone)");
            // The first two different dots that no figure line joins. Dragging between them draws
            // nothing.
            string[] apart = dots.SelectMany(a => dots.Select(b => new[] { a, b })).First(pair => pair[0] != pair[1] && !joined.Contains(pair[0] + "|" + pair[1]));
            game.Send("press " + apart[0], "drag " + apart[1], "release");
            Assert.Equal(0, Connected(game.Show()));
            // Dragging along the first line and back over it still counts as a single connected
            // line.
            game.Send("press " + lines[0], "drag " + lines[1], "drag " + lines[0]);
            Assert.Equal(1, Connected(game.Show()));

            // Clearing the drawn lines before tracing makes the trace a full solve. Clearing level
            // 2 for the first time pays 3 coins, and the save moves clearLevelIndex to 3.
            game.Send("release", "tap ClearButton");
            game.Trace();
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/PopUps/RewardView/RewardCoinsNumberText", "3"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "3"));
            Dictionary<string, string> saved = game.Quit();
            Assert.Equal("3", saved["clearLevelIndex"]);
            Assert.Equal("3", saved["CoinsNumber"]);
        }
    }

    [Fact]
    public void FiguresJoinTheDotsTheirShapesNeed()
    {
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=17")))
        {
            game.Send("tap Level Mode", "tap 15");
            List<string> screen = game.Show();
            // The apex is the dot with the smallest y, with ties going to the larger x. Its two
            // joined dots are as far from it as from each other, within 2 pixels, so the figure is
            // an equilateral triangle.
            string apex = Game.Points(screen, "Level(Clone)/Circle(Clone)").OrderBy(dot => Xy(dot)[1]).ThenByDescending(dot => Xy(dot)[0]).First();
            List<string> foot = Joined(screen, apex);
            Assert.Equal(2, foot.Count);
            double side = Distance(foot[0], foot[1]);
            Assert.InRange(Distance(apex, foot[0]), side - 2, side + 2);
            Assert.InRange(Distance(apex, foot[1]), side - 2, side + 2);

            game.Send("tap LevelsButton", "tap 16");
            screen = game.Show();
            List<string> dots = Game.Points(screen, "Level(Clone)/Circle(Clone)");
            // On level 16, the dot with the smallest y is joined to exactly its two nearest dots.
            // Both lists are sorted by string so they compare as sets.
            string tip = dots.OrderBy(dot => Xy(dot)[1]).First();
            Assert.Equal(dots.Where(dot => dot != tip).OrderBy(dot => Distance(tip, dot)).Take(2).OrderBy(dot => dot), Joined(screen, tip).OrderBy(dot => dot));
        }
    }

    [Fact]
    public void AfterTheLastLevelNextReturnsToTheChooser()
    {
        // Level 50 is the last level, so Next from it goes back to the chooser instead of to a
        // level 51.
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=51")))
        {
            game.Send("tap Level Mode", "tap 50");
            game.Trace();
            game.Send("wait 0.4", "tap Next");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/LevelChoose/Title"));
            Assert.False(Game.Has(screen, "GameScene/LevelTitle"));
        }
    }

    [Fact]
    public void EveryEleventhNextPastLevelElevenShowsAnInterstitialBehindTheLoadingOverlay()
    {
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=51")))
        {
            // Starting at level 12, ten Nexts reach level 22 with no interstitial shown.
            game.Send("tap Level Mode", "tap 12");
            for (int next = 1; next <= 10; next++)
            {
                game.Trace();
                game.Send("wait 0.4", "tap Next");
            }
            Assert.True(Game.Has(game.Show(), "GameScene/LevelTitle", "level 22"));
            Assert.DoesNotContain(game.Console, line => line.StartsWith("Ads: interstitial"));

            // The eleventh Next shows the Loading overlay over the unchanged level 22. After 1 s
            // level 23 is up. Exactly one interstitial has been logged, followed by its loaded
            // event.
            game.Trace();
            game.Send("wait 0.4", "tap Next");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Loading/Text", "Loading..."));
            Assert.True(Game.Has(screen, "GameScene/LevelTitle", "level 22"));
            game.Send("wait 1");
            Assert.True(Game.Has(game.Show(), "GameScene/LevelTitle", "level 23"));
            List<string> console = game.Console.ToList();
            int shown = console.FindIndex(line => line.StartsWith("Ads: interstitial"));
            Assert.Single(console, line => line.StartsWith("Ads: interstitial"));
            Assert.Contains("HandleAdLoaded event received", console.Skip(shown));
        }
    }

    [Fact]
    public void ToolsUndoClearAndGoBackAndTheBackKeyClosesAWindowFirst()
    {
        using (Game game = new Game(Game.NewPrefs(false, "clearLevelIndex=3")))
        {
            game.Send("tap Level Mode", "tap 2");
            List<string> lines = Game.Points(game.Show(), "Level(Clone)/Line");
            // Dragging through three line points draws two connected lines. Undo removes only the
            // last one, and Clear removes the rest.
            game.Send("press " + lines[0], "drag " + lines[1], "drag " + lines[3], "release");
            Assert.Equal(2, Connected(game.Show()));
            game.Send("tap UndoButton");
            Assert.Equal(1, Connected(game.Show()));
            game.Send("tap ClearButton");
            Assert.Equal(0, Connected(game.Show()));

            // The first back closes only the buy-answer window and keeps the level. The second
            // back leaves for the chooser. LevelsButton leaves the level the same way.
            game.Send("tap HintButton");
            Assert.True(Game.Has(game.Show(), "Canvas/BuyAnswerWindow/BuyButton"));
            game.Send("back");
            List<string> screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/BuyAnswerWindow/BuyButton"));
            Assert.True(Game.Has(screen, "GameScene/LevelTitle"));
            game.Send("back");
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/LevelChoose/Title"));
            Assert.False(Game.Has(screen, "GameScene/LevelTitle"));

            game.Send("tap 2", "tap LevelsButton");
            screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/LevelChoose/Title"));
            Assert.False(Game.Has(screen, "GameScene/LevelTitle"));
        }
    }

    [Fact]
    public void AHintBoughtForFiveCoinsTracesALineASecondAndStaysBought()
    {
        using (Game game = new Game(Game.NewPrefs(false, "CoinsNumber=7")))
        {
            // A hint costs 5 coins, so 7 leaves 2. The traced solution appears one line at a time:
            // one after 0.3 s and one more each second until all three lines finish level 1 and
            // Next appears. The bought level is saved as index "0" for level 1.
            game.Send("tap Level Mode", "tap 1", "tap HintButton", "tap Buy answer", "wait 0.3");
            List<string> screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/BuyAnswerWindow/BuyButton"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "2"));
            Assert.Equal(1, Connected(screen));
            game.Send("wait 1");
            Assert.Equal(2, Connected(game.Show()));
            game.Send("wait 1");
            screen = game.Show();
            Assert.Equal(3, Connected(screen));
            Assert.True(Game.Has(screen, "Canvas/PopUps/NextButton"));
            Assert.Equal("0", game.Quit()["boughtLevelIndexs"]);
        }
    }

    [Fact]
    public void AHintWithTooFewCoinsOpensTheStoreAndCancelClosesIt()
    {
        // With 4 coins, which is fewer than the 5 a hint costs, the store opens instead and
        // nothing is traced. Close and then Cancel shut both windows and leave the coins at 4.
        using (Game game = new Game(Game.NewPrefs(false, "CoinsNumber=4")))
        {
            game.Send("tap Level Mode", "tap 1", "tap HintButton", "tap Buy answer");
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/StoreWindow/CloseButton"));
            Assert.Equal(0, Connected(screen));
            game.Send("tap Close", "tap Cancel");
            screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/StoreWindow/CloseButton"));
            Assert.False(Game.Has(screen, "Canvas/BuyAnswerWindow/BuyButton"));
            Assert.True(Game.Has(screen, "GameScene/Coins", "4"));
        }
    }

    [Fact]
    public void AVipHintTracesAtOnce()
    {
        // A VIP gets no buy window: the first hint line appears after 0.3 s.
        using (Game game = new Game(Game.NewPrefs(false, "isVIP=1")))
        {
            game.Send("tap Level Mode", "tap 1", "tap HintButton", "wait 0.3");
            List<string> screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/BuyAnswerWindow/BuyButton"));
            Assert.Equal(1, Connected(screen));
        }
    }

    [Fact]
    public void ProgressCoinsAndBoughtAnswersSurviveARestart()
    {
        // NewPrefs(true) leaves the daily bonus pending. The session must close the bonus window
        // before the menu takes taps.
        string prefs = Game.NewPrefs(true);
        using (Game game = new Game(prefs))
        {
            game.WaitFor(s => Game.Has(s, "Canvas/DailyBonusWindow/OKButton"));
            game.Send("tap OK", "tap Level Mode", "tap 1");
            game.Trace();
            game.Send("wait 0.4", "tap Next", "tap HintButton", "tap Buy answer");
            Assert.True(Game.Has(game.Show(), "GameScene/Coins", "7"));
            game.Quit();
        }
        // The second session reopens the same prefs file. The progress of 2/50, the 7 coins and
        // level 2's bought answer are still there, so that hint traces without the buy window.
        using (Game game = new Game(prefs))
        {
            List<string> screen = game.Show();
            Assert.True(Game.Has(screen, "Canvas/Menu/LevelModeButton/Text", "Level Mode   2/50"));
            Assert.True(Game.Has(screen, "Canvas/Menu/Coins", "7"));
            game.Send("tap Level Mode", "tap 2", "tap HintButton", "wait 0.3");
            screen = game.Show();
            Assert.False(Game.Has(screen, "Canvas/BuyAnswerWindow/BuyButton"));
            Assert.Equal(1, Connected(screen));
        }
    }
}
