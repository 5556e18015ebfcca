/*
 * Drives GameDev through its buttons, or sets static fields directly, then checks score, page,
 * visible pages and text placeholders.
 */
using Xunit;

public class GameDevTests : GameTest
{
    [Fact]
    public void WholeGamePaysWhatProfitShowed()
    {
        StartGame();
        Home.score = 20000;
        School.design = 100;
        School.music = 100;
        School.programming = 100;
        // The fee takes 20000 down to 15000.
        Play("GameDev.OpenDevPan", "GameDev.FirstPageBuy");
        Assert.Equal(15000, Home.score);
        Play("GameDev.AdvPlus", "GameDev.AdvPlus");
        Assert.Equal("$5000", Text("GameDev.PriceAdvText"));
        // Two AdvPlus presses price the advertising at $5000, and NextAdv takes it: 15000 − 5000 =
        // 10000.
        Play("GameDev.NextAdv");
        Assert.Equal(10000, Home.score);

        // Each block of clicks moves the page on by one, from 3 to 6.
        Press("GameDev.clickProgramCod", 68);
        Assert.Equal(3, GameDev.page);
        Press("GameDev.clickMakingDes", 47);
        Assert.Equal(4, GameDev.page);
        Press("GameDev.clickMusicRec", 97);
        Assert.Equal(5, GameDev.page);
        Press("GameDev.GameCreation", 100);
        Assert.Equal(6, GameDev.page);
        Assert.True(Object("GameDev.Pages[6]").activeSelf);
        Assert.Equal("25", Text("GameDev.dfinish"));
        Assert.Equal("$400K", Text("GameDev.Profit"));

        // AcceptProfit pays the $400K shown: 10000 + 400000 = 410000. Adv is also reset to 0.
        Play("GameDev.AcceptProfit");
        Assert.Equal(410000, Home.score);
        Assert.Equal(1, GameDev.CreationGame);
        Assert.Equal(0, GameDev.Adv);
    }

    [Fact]
    public void FeeNeedsFiveThousand()
    {
        StartGame();
        // This is one below the fee, so the press must change neither page nor score.
        Home.score = 4999;
        Play("GameDev.FirstPageBuy");
        Assert.Equal(0, GameDev.page);
        Assert.Equal(4999, Home.score);
        Assert.True(Object("GameDev.Block1").activeSelf);
    }

    [Fact]
    public void AdvertisingStopsAtFive()
    {
        StartGame();
        // Six presses stop at 5.
        Press("GameDev.AdvPlus", 6);
        Assert.Equal(5, GameDev.Adv);
        Assert.Equal("$12500", Text("GameDev.PriceAdvText"));
        Play("GameDev.ReloadAdv");
        Assert.Equal(0, GameDev.Adv);
    }

    [Fact]
    public void ProfitCountsTheCompanyBonusInMillions()
    {
        StartGame();
        GameDev.Adv = 5;
        GameDev.OKdesign = 25;
        GameDev.OKmusic = 25;
        GameDev.OKprog = 25;
        Pelmseh.NowProcentGameDev = 320;
        // One frame lets Update redraw the profit from the fields set directly above.
        Play("wait 0.1");
        Assert.Equal("$2.9M", Text("GameDev.Profit"));
    }

    [Fact]
    public void FifthGameWithFullSkillsUnlocksPartFour()
    {
        StartGame();
        School.design = 100;
        School.music = 100;
        School.programming = 100;
        // CreationGame 4 makes this AcceptProfit the fifth game.
        GameDev.CreationGame = 4;
        Play("GameDev.AcceptProfit");
        Assert.Equal(4, Story.unlockPart);
        Assert.Equal(20, LeftAndRight.TutNow);
    }

    [Fact]
    public void NextStartRestoresAHalfDoneSequence()
    {
        StartGame();
        Home.score = 5000;
        Play("GameDev.FirstPageBuy", "GameDev.NextAdv");
        Press("GameDev.clickProgramCod", 10);
        // Pausing runs OnApplicationPause and one frame. Launch then resets the statics and boots
        // again from the same PlayerPrefs file.
        Play("pause");
        Launch();
        StartGame();
        Assert.True(Object("GameDev.Pages[2]").activeSelf);
        Assert.False(Object("GameDev.ProgramCoding[0]").activeSelf);
        Assert.Equal(10, GameDev.ProgClick);
    }
}
