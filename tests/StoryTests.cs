/*
 * Checks story unlocks. Buying the company needs 10000000, jumps to part 6 and hides the covers
 * below it, and is refused past part 6; below part four, one cover hides per part.
 */
using Xunit;

public class StoryTests : GameTest
{
    [Fact]
    public void BuyingTheCompanyJumpsToPartSix()
    {
        StartGame();
        // One below the price leaves the part at 0 and shows BlockPriceCompany.
        Home.score = 9999999;
        Play("Story.BuyCompany");
        Assert.Equal(0, Story.unlockPart);
        Assert.True(Object("Story.BlockPriceCompany").activeSelf);

        Home.score = 10000000;
        Play("Story.BuyCompany");
        Assert.Equal(0, Home.score);
        Assert.Equal(6, Story.unlockPart);
        Assert.True(Object("Story.Part[6]").activeSelf);
        // Covers 0 to 6 are hidden and cover 7 stays.
        for (int i = 0; i < 7; i++)
        {
            Assert.False(Object("Story.UnlockObj[" + i + "]").activeSelf);
        }
        Assert.True(Object("Story.UnlockObj[7]").activeSelf);

        // At part 7 the purchase is refused even with the full price.
        Story.unlockPart = 7;
        Home.score = 10000000;
        Play("Story.BuyCompany");
        Assert.Equal(10000000, Home.score);
        Assert.Equal(7, Story.unlockPart);
    }

    [Fact]
    public void CoversBelowPartFourHideOnePerPart()
    {
        StartGame();
        // At part 3, cover 2 hides while cover 3 stays.
        Story.unlockPart = 3;
        Play("wait 0.1");
        Assert.False(Object("Story.UnlockObj[2]").activeSelf);
        Assert.True(Object("Story.UnlockObj[3]").activeSelf);
    }
}
