/*
 * Checks school progress. Score buys books, courses and professors that add points, and each point
 * raises one of design, music or programming. Skills stop at 100, maxskillpoints at 300, and ten
 * in every skill unlocks part three.
 */
using Xunit;

public class SchoolTests : GameTest
{
    [Fact]
    public void BooksBuyPointsThatRaiseSkills()
    {
        StartGame();
        Home.score = 1000;
        // The first book costs 250 of 1000, and its price then rises by 5 to 255.
        Play("School.OpenSchoolPan", "School.BuyBook");
        Assert.Equal(750, Home.score);
        Assert.Equal(1, School.skillpoints);
        Assert.Equal(255, School.BookPrice);
        Assert.Equal("255", Text("School.BookText"));

        Play("School.UpDesign");
        Assert.Equal(1, School.design);
        Assert.Equal(0, School.skillpoints);
        Assert.Equal("1", Text("School.DesignText"));
    }

    [Fact]
    public void SkillsStopAtOneHundredAndPointsAtThreeHundred()
    {
        StartGame();
        // At 100, design takes no point and BlockMax1[2] marks the cap.
        School.design = 100;
        School.skillpoints = 1;
        Play("School.UpDesign");
        Assert.Equal(100, School.design);
        Assert.Equal(1, School.skillpoints);
        Assert.True(Object("School.BlockMax1[2]").activeSelf);

        Home.score = 100000;
        // From 298 a course is refused, while three books end at exactly 300 and the label reads
        // max.
        School.maxskillpoints = 298;
        Play("School.BuyCourse");
        Assert.Equal(298, School.maxskillpoints);
        Play("School.BuyBook", "School.BuyBook", "School.BuyBook");
        Assert.Equal(300, School.maxskillpoints);
        Assert.Equal("max", Text("School.BookText"));
    }

    [Fact]
    public void PricesAreShownInThousands()
    {
        StartGame();
        Home.score = 10000;
        Play("School.BuyProf");
        // BuyProf raises ProfPrice to 1100, shown as 1.1K. Then 2050 reads 2K once the wait lets
        // the label refresh.
        Assert.Equal(1100, School.ProfPrice);
        Assert.Equal("1.1K", Text("School.ProfText"));
        School.ProfPrice = 2050;
        Play("wait 0.1");
        Assert.Equal("2K", Text("School.ProfText"));
    }

    [Fact]
    public void TenInEverySkillUnlocksPartThree()
    {
        StartGame();
        // With design and music at 10 and programming at 9, the one point brings every skill to
        // 10. That unlocks part 3, sets tutorial step 14 and closes SchoolPan.
        School.design = 10;
        School.music = 10;
        School.programming = 9;
        School.skillpoints = 1;
        Play("School.UpProg");
        Assert.Equal(3, Story.unlockPart);
        Assert.Equal(14, LeftAndRight.TutNow);
        Assert.False(Object("School.SchoolPan").activeSelf);
    }

    [Fact]
    public void AdGivesFivePoints()
    {
        StartGame();
        // The ad variant needs no score and adds 5 to both skillpoints and maxskillpoints.
        Play("School.BuyProfR");
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        Assert.Equal(5, School.skillpoints);
        Assert.Equal(5, School.maxskillpoints);
    }
}
