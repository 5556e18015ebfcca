/*
 * Checks the jobs. Each job pays score and exp, and higher jobs need enough exp and nrj. nrj is
 * bought with score up to MaxNRJ, an ad raises MaxNRJ to at most 500, exp is held at 99001, and
 * reaching 2000 exp unlocks part two.
 */
using Xunit;

public class WorkTests : GameTest
{
    [Fact]
    public void WorkPaysAndEnergyIsBought()
    {
        StartGame();
        // Work1 pays 1 and adds 1 exp, and nrj stays at 100.
        Play("Work.OpenWorPan", "Work.Work1");
        Assert.Equal(102, Home.score);
        Assert.Equal(1, Work.exp);
        Assert.Equal(100, Work.nrj);
        Assert.Equal("1", Text("Work.EXP"));

        // Work2 at 1 exp pays nothing, so it needs more exp than that.
        Play("Work.Work2");
        Assert.Equal(102, Home.score);
        Assert.Equal(1, Work.exp);

        // Buy50 costs 75, taking the score from 102 to 27, and nrj stays at 100.
        Play("Work.OpenNRJshop", "Work.Buy50");
        Assert.Equal(27, Home.score);
        Assert.Equal(100, Work.nrj);

        Play("Work.BoyMaxR");
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        Assert.Equal(150, Work.MaxNRJ);

        // From 1999, one more Work1 reaches 2000 exp and unlocks part 2.
        Work.exp = 1999;
        Play("Work.Work1");
        Assert.Equal(2, Story.unlockPart);
    }

    [Fact]
    public void HigherJobsNeedExpAndEnergy()
    {
        StartGame();
        Work.exp = 50;
        // At 50 exp, Work2 pays 2, adds 1 exp and takes 1 nrj.
        Play("Work.Work2");
        Assert.Equal(103, Home.score);
        Assert.Equal(51, Work.exp);
        Assert.Equal(99, Work.nrj);

        // With nrj at 0 the job is refused, and only NoNrj[0] shows because exp is enough.
        Work.nrj = 0;
        Play("Work.Work2");
        Assert.Equal(103, Home.score);
        Assert.True(Object("Work.NoNrj[0]").activeSelf);
        Assert.False(Object("Work.NoExp[0]").activeSelf);
    }

    [Fact]
    public void EnergyFillsUpToTheCap()
    {
        StartGame();
        Home.score = 1000;
        Work.nrj = 30;
        // From 30, Buy50 gives 80, then the next one fills only to the cap of 100. The two
        // purchases cost 150 at 75 each.
        Play("Work.Buy50");
        Assert.Equal(80, Work.nrj);
        Play("Work.Buy50");
        Assert.Equal(100, Work.nrj);
        Assert.Equal(850, Home.score);
        Assert.True(Object("Work.Block1").activeSelf);

        // Buy100 is refused with 129, so its price is more than that.
        Home.score = 129;
        Work.nrj = 0;
        Play("Work.Buy100");
        Assert.Equal(0, Work.nrj);
        Assert.Equal(129, Home.score);
    }

    [Fact]
    public void EnergyCapStopsAtFiveHundred()
    {
        StartGame();
        // From 450 the ad adds 50 to reach 500 and hides R. A further ad changes nothing.
        Work.MaxNRJ = 450;
        Play("Work.BoyMaxR");
        Assert.Equal(500, Work.MaxNRJ);
        Assert.False(Object("Work.R").activeSelf);
        Play("Work.BoyMaxR");
        Assert.Equal(500, Work.MaxNRJ);
    }

    [Fact]
    public void ExpIsHeldAtMax()
    {
        StartGame();
        LeftAndRight.TutNow = 29;
        // Exp above the cap is set to 99001 on the next update and the label reads max. Tutorial
        // step 29 also moves to 10.
        Work.exp = 100000;
        Play("wait 0.1");
        Assert.Equal(99001, Work.exp);
        Assert.Equal("max", Text("Work.EXP"));
        Assert.Equal(10, LeftAndRight.TutNow);
    }
}
