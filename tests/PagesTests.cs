/*
 * Checks the page and tutorial flow. The first tutorial steps lead through buying the first house,
 * swipe buttons show one of five main pages at a time, and some actions move the tutorial step
 * only from particular steps. TutNow is set directly to choose the step a test starts from.
 */
using Xunit;

public class PagesTests : GameTest
{
    [Fact]
    public void TutorialLeadsToTheFirstHouse()
    {
        StartGame();
        // Each tutorial action below moves TutNow by one, ending at step 5 after the first house.
        Play("LeftAndRight.Next1");
        Assert.Equal(2, LeftAndRight.TutNow);
        Assert.False(Object("LeftAndRight.Tuts[0]").activeSelf);

        Play("LeftAndRight.Part1BuyHouse1");
        Assert.Equal(3, LeftAndRight.TutNow);
        Assert.True(Object("LeftAndRight.MainPage[2]").activeSelf);
        Assert.False(Object("LeftAndRight.MainPage[0]").activeSelf);

        // ExitMenu at step 3 followed by OpenMenu takes the tutorial to step 4 with the menu open.
        Play("OpenShop.ExitMenu", "OpenShop.OpenMenu");
        Assert.Equal(4, LeftAndRight.TutNow);
        Assert.True(Object("OpenShop.Menu").activeSelf);

        // The house costs 100 of the starting 101, leaving 1. The purchase closes the menu,
        // returns to MainPage[0] and unlocks story part 1.
        Play("HouseShop.Buy1");
        Assert.Equal(1, Home.score);
        Assert.Equal(5, LeftAndRight.TutNow);
        Assert.Equal(1, Story.unlockPart);
        Assert.False(Object("OpenShop.Menu").activeSelf);
        Assert.True(Object("LeftAndRight.MainPage[0]").activeSelf);

        Play("LeftAndRight.INST");
        // Opened links are checked as text written to Output.
        Assert.Contains("link opened: https://www.instagram.com/example_studio", Output.ToString());
    }

    [Fact]
    public void SwipesShowOnePageAtATime()
    {
        StartGame();
        // TutNow is set to 100 so the swipes run outside the tutorial's steps.
        LeftAndRight.TutNow = 100;
        // Four right swipes from MainPage[0] end on MainPage[4], with every other page hidden.
        Play("LeftAndRight.RightHome", "LeftAndRight.RightShop", "LeftAndRight.RightRoom", "LeftAndRight.RightCompany");
        for (int i = 0; i < 4; i++)
        {
            Assert.False(Object("LeftAndRight.MainPage[" + i + "]").activeSelf);
        }
        Assert.True(Object("LeftAndRight.MainPage[4]").activeSelf);

        Play("LeftAndRight.LeftRoom");
        Assert.True(Object("LeftAndRight.MainPage[3]").activeSelf);
        Assert.False(Object("LeftAndRight.MainPage[4]").activeSelf);
    }

    [Fact]
    public void TutorialStepsMoveOnlyForward()
    {
        StartGame();
        // At step 5 a right swipe advances to 6. At step 7 neither a swipe nor opening the menu
        // changes the step.
        LeftAndRight.TutNow = 5;
        Play("LeftAndRight.RightHome");
        Assert.Equal(6, LeftAndRight.TutNow);
        LeftAndRight.TutNow = 7;
        Play("LeftAndRight.RightHome", "OpenShop.OpenMenu");
        Assert.Equal(7, LeftAndRight.TutNow);

        // Starting from step 35, RightCompany still sets the step to 28 and shows Tuts[20].
        LeftAndRight.TutNow = 35;
        Play("LeftAndRight.RightCompany");
        Assert.Equal(28, LeftAndRight.TutNow);
        Assert.True(Object("LeftAndRight.Tuts[20]").activeSelf);
    }

    [Fact]
    public void MenuStaysOpenAtStepFour()
    {
        StartGame();
        // At step 4 ExitMenu leaves the menu open.
        LeftAndRight.TutNow = 4;
        Play("OpenShop.ExitMenu");
        Assert.True(Object("OpenShop.Menu").activeSelf);
    }
}
