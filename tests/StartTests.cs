/*
 * Checks the loading screen and the app lifecycle. Choosing a language loads a scene while a
 * progress label fills, and a pause saves so a later start can load. Time away is measured on the
 * first frame after a start or a resume, and the score is capped at fifteen digits.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : GameTest
{
    [Fact]
    public void EngGoLoadsTheEnglishSceneWithProgress()
    {
        // The references are taken before EngGo and read after the load through their components.
        GameObject progress = Object("Load.progressText");
        GameObject loadingImg = Object("Load.loadingImg");
        Play("Load.EngGo");
        Assert.False(Object("Load.EngBut").activeSelf);
        Assert.False(Object("Load.RusBut").activeSelf);
        Assert.Equal("0%", Text("Load.progressText"));

        // After one second the load is complete and English is scene 1. The score shows the
        // starting 101 in five dot-separated groups of three digits.
        Play("wait 1");
        Assert.Equal("100%", progress.GetComponent<TMPro.TextMeshProUGUI>().text);
        Assert.Equal(1f, loadingImg.GetComponent<Image>().fillAmount);
        Assert.Equal(1, Engine.Scene);
        Assert.Equal("000.000.000.000.101$", Text("Home.Score"));
    }

    /// <summary>
    /// The app is killed in the background: the next start has only what the pause wrote to disk.
    /// </summary>
    [Fact]
    public void PauseSavesAndTheNextStartLoads()
    {
        StartGame();
        // Work1 raises the score to 102 before the pause, so reading 102 after the relaunch shows
        // the pause saved it.
        Play("Work.Work1", "pause");
        Launch();
        // RusGo loads scene 2.
        Play("Load.RusGo", "wait 1");
        Assert.Equal(2, Engine.Scene);
        Assert.Equal("000.000.000.000.102$", Text("Home.Score"));
    }

    [Fact]
    public void TimeAwayIsMeasuredOnTheFirstFrameAfterAStart()
    {
        // StartFromSave with 100 yields a ts of 99 to 102 on both PDM and Office.
        StartFromSave(100, save => { });
        Assert.InRange(PDM.ts, 99, 102);
        Assert.InRange(Office.ts, 99, 102);
    }

    [Fact]
    public void TimeAwayIsMeasuredAgainAfterAResume()
    {
        StartGame();
        PDM.ts = 500;
        // Pausing leaves ts at 500. Only the resume measures again, giving 0 to 2.
        Play("pause");
        Assert.Equal(500, PDM.ts);
        Play("resume");
        Assert.InRange(PDM.ts, 0, 2);
    }

    [Fact]
    public void ScoreIsClampedToFifteenDigits()
    {
        StartGame();
        // 1000000000000000 has sixteen digits, and one update clamps it to 999999999999999.
        Home.score = 1000000000000000;
        Play("wait 0.1");
        Assert.Equal("999.999.999.999.999$", Text("Home.Score"));
        Assert.Equal(999999999999999, Home.score);
    }
}
