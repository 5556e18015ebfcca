/*
 * Drives Office's floors, time shop, workers and upgrades by button presses and direct field sets.
 * It checks timer text, score, prices and story progress, including pay for time spent away
 * through StartFromSave.
 */
using Xunit;

public class OfficeTests : GameTest
{
    [Fact]
    public void FloorsPayOnTheirTimers()
    {
        StartGame();
        Story.unlockPart = 6;
        // The first floor's timer starts at 00.00.02 and counts down once per game second.
        Play("Office.Start1Floor");
        Assert.Equal("00.00.02", Text("Office.TimeText1"));
        Play("wait 1");
        Assert.Equal("00.00.01", Text("Office.TimeText1"));
        Assert.Equal(101, Home.score);
        Play("wait 1");
        Assert.Equal("00.00.02", Text("Office.TimeText1"));
        // Score rises from 101 to 111 as the timer wraps from 00.00.01 back to 00.00.02.
        Assert.Equal(111, Home.score);

        // The upgrade costs 111 − 81 = 30 and sets profit1 to 20 and the level text to 2.
        Play("Office.Upgrade1");
        Assert.Equal(81, Home.score);
        Assert.Equal(20, Office.profit1);
        Assert.Equal("2", Text("Office.lvlText1"));

        Home.score = 20000000;
        Play("Office.Buy2Floor");
        Assert.Equal(1, Office.UnlockFloor[0]);
        Assert.False(Object("Office.AllBlocks[0]").activeSelf);
        Assert.Equal("00.00.20", Text("Office.TimeText2"));
    }

    [Fact]
    public void TimeShopShortensABoughtFloor()
    {
        StartGame();
        Office.UnlockFloor[0] = 1;
        Home.score = 1000000;
        // Office.Blue picks the floor whose time is Time[1]. The $1M price leaves the score at
        // exactly 0.
        Play("Office.Blue", "Office.OpenTimeShop");
        Assert.Equal("$1M", Text("Office.PriceTimeText"));
        Play("Office.BuyTime");
        Assert.Equal(19, Office.Time[1]);
        Assert.Equal("19S", Text("Office.NowTime"));
        Assert.Equal(0, Home.score);
    }

    [Fact]
    public void LockedFloorHasNoTimeShop()
    {
        StartGame();
        // ExitTimeShop runs first, so the panel is off before the check.
        Play("Office.ExitTimeShop", "Office.Green", "Office.OpenTimeShop");
        Assert.False(Object("Office.timeshop").activeSelf);
        Office.UnlockFloor[1] = 1;
        Play("Office.OpenTimeShop");
        Assert.True(Object("Office.timeshop").activeSelf);
        Assert.Equal("$400K", Text("Office.PriceTimeText"));
    }

    [Fact]
    public void WorkerIsDrawnAndSoldBack()
    {
        StartGame();
        Home.score = 100000;
        Play("Office.Grey", "Office.OpenWorkerShop", "Office.BuyWorker");
        Assert.Equal(0, Home.score);
        // The worker is drawn at random from 1 to 4, so the test reads its value rather than
        // expecting one.
        Assert.InRange(Office.Worker[0], 1, 4);
        Assert.Equal(0, Office.Worker[1]);
        Assert.True(Object("Office.WorkerOnOFF[0]").activeSelf);

        Play("Office.AcceptWorker1", "Office.Worker1", "Office.OpenWorkerInfo");
        Assert.True(Object("Office.infoWorkerPan").activeSelf);
        // Sale prices are indexed by worker value; index 0 is unused.
        long[] sellPrices = { 0, 25000, 100000, 200000, 400000 };
        long price = sellPrices[Office.Worker[0]];
        Play("Office.SellWorker");
        Assert.Equal(0, Office.Worker[0]);
        Assert.Equal(price, Home.score);
    }

    [Fact]
    public void WorkersAndUpgradesRaiseProfit()
    {
        StartGame();
        Office.Worker[0] = 4;
        Office.Worker[1] = 1;
        Home.score = 50000;
        Play("Office.Grey", "Office.OpenUpgradesShop");
        Assert.Equal("$50K", Text("Office.PriceUpgrades1Text"));
        Play("Office.BuyUpgradeProfit");
        Assert.Equal(5, Office.UpgradesProfit[0]);
        Assert.Equal("+5%", Text("Office.UpgradesProfitNow"));
        Assert.Equal("$13", Text("Office.ProfitText1"));

        Play("Office.BuyUpgradeSaleR");
        // The stub ad always reports Finished, so the rewarded upgrade is granted.
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        Assert.Equal(2, Office.UpgradesSale[0]);
    }

    [Fact]
    public void TimeAwayPaysWholeCyclesUpToTheCap()
    {
        // The save is dated 100 seconds back, with part 6 unlocked.
        StartFromSave(100, save =>
        {
            save.unlockPart = 6;
            save.NowCompTime = 1;
        });
        Assert.Equal(36, Office.ts);
        // Office.ts is 36, below the 100 seconds away. At 10 per 2-second cycle that gives 101 +
        // 18 × 10 = 281.
        Assert.Equal(101 + 36 / 2 * 10, Home.score);
    }

    [Fact]
    public void AllFloorsUnlockPartSeven()
    {
        StartGame();
        Story.unlockPart = 6;
        Office.UnlockFloor[0] = 1;
        Office.UnlockFloor[1] = 1;
        Office.UnlockFloor[2] = 1;
        Home.score = 100000000;
        // With floors one to three unlocked, buying the fifth must move the story to part 7 and
        // the tutorial to step 54.
        Play("Office.Buy5Floor");
        Assert.Equal(7, Story.unlockPart);
        Assert.Equal(54, LeftAndRight.TutNow);
    }
}
