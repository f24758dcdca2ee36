using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that the jobs rest on and that need no scene.</summary>
[Collection("Engine")]
public class RulesTests
{
    public RulesTests()
    {
        InProcess.Start();
    }

    [Fact]
    public void UtilSavesIntListsAndReadsBoolsWithTheirDefault()
    {
        // A list is saved as one comma-joined string. An empty list and a missing key both load as
        // an empty list.
        Util.SaveListInt("list", new List<int> { 3, 7, 12 });
        Assert.Equal(new List<int> { 3, 7, 12 }, Util.LoadListInt("list"));
        Assert.Equal("3,7,12", PlayerPrefs.GetString("list", null));
        Util.SaveListInt("empty", new List<int>());
        Assert.Empty(Util.LoadListInt("empty"));
        Assert.Empty(Util.LoadListInt("missing"));

        // A missing key gives the default. A stored int 5 is read as neither true nor false, so
        // whichever default is passed comes back.
        Assert.True(Util.GetBool("missing", true));
        Util.SetBool("flag", false);
        Assert.False(Util.GetBool("flag", true));
        Util.SetBool("flag", true);
        Assert.True(Util.GetBool("flag", false));
        PlayerPrefs.SetInt("odd", 5);
        Assert.True(Util.GetBool("odd", true));
        Assert.False(Util.GetBool("odd", false));
    }

    [Fact]
    public void ALineMatchesOnlyWithTheSameEndsInTheSameOrder()
    {
        // Matching compares only x and y: the z values 99 and 0 still match 98. The ends must come
        // in the same order, so (b, a) fails, and a 0.01 change in y fails. The list and array
        // forms give the same results.
        Vector3 a = new Vector3(0, 1, 98);
        Vector3 b = new Vector3(2, 3, 98);
        List<LineModel> lines = new List<LineModel> { LineModel.GetLineModel(new Vector3(5, 5, 98), a), LineModel.GetLineModel(a, b) };
        Assert.True(GameController.IsInArrayLineModel(lines, LineModel.GetLineModel(new Vector3(0, 1, 99), new Vector3(2, 3, 0))));
        Assert.False(GameController.IsInArrayLineModel(lines, LineModel.GetLineModel(b, a)));
        Assert.False(GameController.IsInArrayLineModel(lines.ToArray(), LineModel.GetLineModel(a, new Vector3(2, 3.01f, 98))));
        Assert.True(GameController.IsInArrayLineModel(lines.ToArray(), LineModel.GetLineModel(a, b)));
    }

    [Fact]
    public void GeneratedLevelsHaveTheirModesDotCounts()
    {
        // Mode 0 gives 6 dots at index 0 and 9 at index 17, and index 100 stays between 1 and 11.
        // Mode 1 gives 7 to 11 dots, with 11 seen among ten samples. Mode 2 gives 7 to 15, with at
        // least 13 seen among sixty samples. Mode 3 has no dots.
        Assert.Equal(6, AutoLevelController.LevelModel.InsModel(0, 0).circlePoss.Length);
        Assert.Equal(9, AutoLevelController.LevelModel.InsModel(0, 17).circlePoss.Length);
        Assert.InRange(AutoLevelController.LevelModel.InsModel(0, 100).circlePoss.Length, 1, 11);
        List<int> hard = Enumerable.Range(0, 10).Select(i => AutoLevelController.LevelModel.InsModel(1, 0).circlePoss.Length).ToList();
        Assert.All(hard, n => Assert.InRange(n, 7, 11));
        Assert.Contains(11, hard);
        List<int> limitTime = Enumerable.Range(0, 60).Select(i => AutoLevelController.LevelModel.InsModel(2, 0).circlePoss.Length).ToList();
        Assert.All(limitTime, n => Assert.InRange(n, 7, 15));
        Assert.Contains(limitTime, n => n >= 13);
        Assert.Empty(AutoLevelController.LevelModel.InsModel(3, 0).circlePoss);
    }

    [Fact]
    public void GeneratedPathsCloseBackToTheFirstDotWithNoDotOnALine()
    {
        AutoLevelController geometry = new AutoLevelController();
        // A placement that fails (below) leaves its closing line unchecked, so only whole levels count.
        foreach (AutoLevelController.LevelModel level in Enumerable.Range(0, 30).Select(i => AutoLevelController.LevelModel.InsModel(0, 17)).Where(model => model.circlePoss.Length == 9))
        {
            // Each path visits dots 0 to n-1 in order and then returns to 0. After that, no step
            // stays on one dot, and Test finds no third dot lying on any step's segment.
            List<int> path = level.connectCircleIndexs;
            Vector3[] dots = level.circlePoss;
            Assert.Equal(Enumerable.Range(0, dots.Length).Append(0), path.Take(dots.Length + 1));
            for (int i = 0; i + 1 < path.Count; i++)
            {
                Assert.NotEqual(path[i], path[i + 1]);
                for (int other = 0; other < dots.Length; other++)
                {
                    if (other != path[i] && other != path[i + 1])
                    {
                        Assert.False(geometry.Test(dots[path[i]], dots[path[i + 1]], dots[other]));
                    }
                }
            }
        }
    }

    [Fact]
    public void AFailedPlacementKeepsOnlyTheDotsFound()
    {
        // This takes the first of 200 mode-1 levels at index 30 that placed fewer than 16 dots.
        // Such a level keeps no unplaced dot at the origin. Its path uses only placed indices and
        // returns to 0 right after the last placed dot.
        AutoLevelController.LevelModel level = Enumerable.Range(0, 200).Select(i => AutoLevelController.LevelModel.InsModel(1, 30)).ToList().First(model => model.circlePoss.Length < 16);
        Assert.DoesNotContain(new Vector3(0, 0, GameController.circleZ), level.circlePoss);
        Assert.All(level.connectCircleIndexs, index => Assert.InRange(index, 0, level.circlePoss.Length - 1));
        Assert.Equal(0, level.connectCircleIndexs[level.circlePoss.Length]);
    }

    [Fact]
    public void PoolsFillToThreeLevelsForEveryModeAndRefill()
    {
        // GameController reads the level title's TextMesh, which is set to "level 1" here.
        GameObject title = new GameObject("LevelTitle", typeof(TextMesh));
        title.GetComponent<TextMesh>().text = "level 1";
        GameController game = new GameObject("GameController", typeof(GameController)).GetComponent<GameController>();
        game.levelTitle = title;
        Func<bool> full = () => game.levelModelDics != null && game.levelModelDics.Values.All(pool => pool.Count == 3);
        // The test polls in 0.1 s steps, at most 60 of them, until pools for modes 0, 1 and 2 each
        // hold 3 levels. The pools stay at 3, and a level taken from mode 2's pool is replaced
        // within 0.6 s.
        for (int tick = 0; tick < 60 && !full(); tick++)
        {
            InProcess.Run("wait 0.1");
        }
        Assert.Equal(new[] { 0, 1, 2 }, game.levelModelDics.Keys.OrderBy(k => k));
        Assert.True(full());
        InProcess.Run("wait 0.6");
        Assert.True(full());
        game.levelModelDics[2].RemoveAt(0);
        InProcess.Run("wait 0.6");
        Assert.True(full());
    }
}
