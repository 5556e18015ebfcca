/*
 * Drives the studio screen through the shared GameTest helpers. Play presses named buttons or
 * advances time with "wait N", Text and Object read the UI, and StartGame or StartFromSave set up
 * a run. Static fields are preset before a Play call, so each assertion follows from that state.
 * The tests cover the timed tick on P, D and M, taps, building a game, upgrades bought with score
 * or an ad, the discount, the tap ceiling, the part-five unlock and the catch-up after time away.
 */
using Xunit;

public class PDMTests : GameTest
{
    [Fact]
    public void StudioGathersResourcesAndSellsGames()
    {
        StartGame();
        Story.unlockPart = 4;
        Play("PDM.Open");
        Assert.Equal(21, LeftAndRight.TutNow);
        // The label counts down from 9s. After 8 seconds it reads 1s and nothing has been added
        // yet; the ninth second adds one to each of P, D and M and restarts the label at 9s.
        Assert.Equal("9s", Text("PDM.psText"));
        Play("wait 8");
        Assert.Equal("1s", Text("PDM.psText"));
        Assert.Equal(0, PDM.P);
        Play("wait 1");
        Assert.Equal("9s", Text("PDM.psText"));
        Assert.Equal(1, PDM.P);
        Assert.Equal(1, PDM.D);
        Assert.Equal(1, PDM.M);

        Play("PDM.GetP");
        Assert.Equal(2, PDM.P);

        // With 600 of each, the game can be built. createGame leaves P at 100, so it takes 500
        // from P.
        PDM.P = 600;
        PDM.D = 600;
        PDM.M = 600;
        Play("PDM.OpenCreate", "PDM.createGame");
        Assert.Equal(100, PDM.P);
        Assert.Equal("$336.3K", Text("PDM.Profit"));
        Assert.Equal(1, PDM.wascreatedcheck);
        Play("PDM.Accept");
        // A new game starts with 101, so the accepted payout of 336330 is added on top of it,
        // matching the $336.3K label.
        Assert.Equal(101 + 336330, Home.score);
        // Only the range of priceP is checked, not an exact value.
        Assert.InRange(PDM.priceP, 500, 2499);
        Assert.Equal(1, PDM.CreationGamePDM);
    }

    [Fact]
    public void ProfitLabelMatchesThePayoutAtSmallPrices()
    {
        // Every price is 1 and the bonus is 10, so the label and the paid amount must agree at
        // $732.
        StartFromSave(0, save =>
        {
            save.priceP = 1;
            save.priceD = 1;
            save.priceM = 1;
            save.NowProcentPDM = 10;
        });
        Assert.Equal("$732", Text("PDM.Profit"));
        Play("PDM.Accept");
        // The payout lands on the starting 101.
        Assert.Equal(101 + 732, Home.score);
    }

    [Fact]
    public void UpgradesTakeTheirPricesAndStepTheLevel()
    {
        StartGame();
        Home.score = 350000;
        // With 350000, the P tap upgrade and the P time upgrade together spend the whole score,
        // leaving exactly 0.
        Play("PDM.OpenShop", "PDM.BuyPget");
        Assert.Equal(2, PDM.pget);
        Assert.Equal("$400K", Text("PDM.PriceGetP"));
        Play("PDM.OpenTime", "PDM.BuyPtime");
        Assert.Equal(8, PDM.pS);
        Assert.Equal(0, Home.score);
        Assert.Equal("$300K", Text("PDM.PriceTimeP"));
        // A second purchase with no money leaves pS at 8 and shows NoMoney1[3] instead.
        Play("PDM.BuyPtime");
        Assert.Equal(8, PDM.pS);
        Assert.True(Object("PDM.NoMoney1[3]").activeSelf);

        // The ad variants need no score. The reported ad is read from Output before dget is
        // checked.
        Play("PDM.BuyDgetR");
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        Assert.Equal(2, PDM.dget);
        // From an mS of 2, the purchase lowers it to 1, after which the price label shows max.
        PDM.mS = 2;
        Play("PDM.BuyMtimeR");
        Assert.Equal(1, PDM.mS);
        Assert.Equal("max", Text("PDM.PriceTimeM"));
    }

    [Fact]
    public void DiscountCutsAPriceByFifteenPercent()
    {
        StartGame();
        PDM.priceP = 999;
        // Minus5P cuts priceP by fifteen percent: 999 times 0.85 is 849.15, which is stored as
        // 849.
        Play("PDM.Minus5P");
        Assert.Equal(849, PDM.priceP);
    }

    [Fact]
    public void TapsStopShortOfAMillion()
    {
        StartGame();
        // At 999999 a tap adds nothing, so P stops short of 1000000.
        PDM.P = 999999;
        Play("PDM.GetP");
        Assert.Equal(999999, PDM.P);
    }

    [Fact]
    public void GameNeedsEveryResource()
    {
        StartGame();
        PDM.P = 600;
        PDM.D = 600;
        // M at 509 falls short while P and D at 600 do not. createGame changes nothing and darkens
        // crBlack and mBlack but not pBlack.
        PDM.M = 509;
        Play("PDM.createGame");
        Assert.Equal(600, PDM.P);
        Assert.Equal(0, PDM.wascreatedcheck);
        Assert.True(Object("PDM.crBlack").activeSelf);
        Assert.True(Object("PDM.mBlack").activeSelf);
        Assert.False(Object("PDM.pBlack").activeSelf);
    }

    [Fact]
    public void ThirdGameUnlocksPartFive()
    {
        StartGame();
        Story.unlockPart = 4;
        // CreationGamePDM at 2 makes this Accept the third game. It moves the story from part 4 to
        // 5, sets tutorial step 24 and closes MAIN.
        PDM.CreationGamePDM = 2;
        Play("PDM.Accept");
        Assert.Equal(5, Story.unlockPart);
        Assert.Equal(24, LeftAndRight.TutNow);
        Assert.False(Object("PDM.MAIN").activeSelf);
    }

    [Fact]
    public void TimeAwayAddsResourcesUpToTheCompanyCap()
    {
        StartFromSave(100, save =>
        {
            save.unlockPart = 4;
            save.NowPDMTime = 2;
            save.pget = 3;
            save.pS = 4;
        });
        // With NowPDMTime 2, pget 3 and pS 4, P gets 3 * 72 / 4 = 54 and D gets 72 / 9 = 8.
        Assert.Equal(3 * 72 / 4, PDM.P);
        Assert.Equal(72 / 9, PDM.D);
    }
}
