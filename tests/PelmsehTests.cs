/*
 * Tests the upgrade boxes. A box is bought with score or a rewarded ad, Accept1 applies a gain
 * that the tests check only within 10 to 19, prices rise after each accept, and caps stop the
 * values. The kind picked first with Comp, PDM, PDMN or GD decides what BuyTime, BuyTimeR and
 * Accept1 act on.
 */
using Xunit;

public class PelmsehTests : GameTest
{
    [Fact]
    public void BoxRaisesTheCompanyTime()
    {
        StartGame();
        Home.score = 100000;
        // Opening the company box also moves the tutorial to step 24.
        Play("Pelmseh.Open", "Pelmseh.OpenUpgradeComp", "Pelmseh.Comp");
        Assert.Equal(24, LeftAndRight.TutNow);
        Assert.Equal("$100K", Text("Pelmseh.PriceText"));
        Play("Pelmseh.BuyTime");
        Assert.Equal(0, Home.score);
        Assert.False(Object("Pelmseh.Box").activeSelf);
        Assert.True(Object("Pelmseh.Accept").activeSelf);

        // After the accept, the price rises from 100000 to 1100000, shown as $1.1M. CompText shows
        // NowCompTime * 60 / 100 as minutes, so 15 would read 9 min.
        Play("Pelmseh.Accept1");
        Assert.InRange(Pelmseh.NowCompTime, 10, 19);
        Assert.Equal(1100000, Pelmseh.PriceCompTime);
        Assert.Equal(Pelmseh.NowCompTime * 60 / 100 + " min", Text("Pelmseh.CompText"));
        Assert.Equal("$1.1M", Text("Pelmseh.PriceText"));

        Play("Pelmseh.PlusR");
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        // PlusR lifts MaxTimeComp to 75, shown with the same scaling as 75 * 60 / 100 = 45 min.
        Assert.Equal(75, Pelmseh.MaxTimeComp);
        Assert.Equal("Max:45 min", Text("Pelmseh.MaxTimeText"));
    }

    [Fact]
    public void AcceptedTimeStopsAtTheCap()
    {
        StartGame();
        // From 45, accepting stops NowPDMTime at 50 and the price label turns to max.
        Pelmseh.NowPDMTime = 45;
        Play("Pelmseh.PDM", "Pelmseh.BuyTimeR", "Pelmseh.Accept1");
        Assert.Equal(50, Pelmseh.NowPDMTime);
        Assert.Equal("max", Text("Pelmseh.PriceText"));
        Assert.True(Object("Pelmseh.BlockPriceMax").activeSelf);
    }

    [Fact]
    public void BoxNeedsThePrice()
    {
        StartGame();
        // Even at 100000 the GD box shows BlockPrice. At 99999 BuyTime leaves the score untouched.
        Home.score = 100000;
        Play("Pelmseh.GD");
        Assert.True(Object("Pelmseh.BlockPrice").activeSelf);
        Home.score = 99999;
        Play("Pelmseh.BuyTime");
        Assert.Equal(99999, Home.score);
    }

    [Fact]
    public void PercentBoxRaisesTheStudioBonus()
    {
        StartGame();
        // The percent box is bought through the ad, so no score is needed.
        Play("Pelmseh.PDMN", "Pelmseh.BuyTimeR");
        Assert.StartsWith("+1", Text("Pelmseh.BoxTimeText"));
        Play("Pelmseh.Accept1");
        Assert.InRange(Pelmseh.NowProcentPDM, 10, 19);
        Assert.Equal(200000, Pelmseh.PricePDMProcent);
        Assert.Equal("+" + Pelmseh.NowProcentPDM + "%", Text("Pelmseh.PDMTextN"));
    }

    [Fact]
    public void TimeCapStopsAtThreeHundred()
    {
        StartGame();
        // At 300 PlusR changes nothing and hides PlusR1.
        Pelmseh.MaxTimeComp = 300;
        Play("Pelmseh.Comp", "Pelmseh.PlusR");
        Assert.Equal(300, Pelmseh.MaxTimeComp);
        Assert.False(Object("Pelmseh.PlusR1").activeSelf);
    }
}
