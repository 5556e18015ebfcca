/*
 * Covers the People screen. Bal is spent on themes that swap the safe, button and exit sprites
 * together, Select switches back, and opening a channel marks it complete. SpriteOf returns the
 * name of the sprite's source, such as People.Safes[1].
 */
using Xunit;

public class PeopleTests : GameTest
{
    [Fact]
    public void BalanceBuysThemesAndChannelsAreOpened()
    {
        StartGame();
        // Buy1 costs 3, taking Bal from 5 to 2.
        People.Bal = 5;
        Play("People.Open", "People.OpenShop", "People.Buy1");
        Assert.Equal(2, People.Bal);
        Assert.Equal("2", Text("People.BalText"));
        Assert.Equal("People.Safes[1]", SpriteOf("People.Safe"));
        Assert.Equal("People.Colors[1]", SpriteOf("People.Buttons[4]"));
        Assert.Equal("People.Exits[1]", SpriteOf("People.exit[22]"));

        Play("People.Select1");
        Assert.Equal(0, People.NowColor);
        Assert.Equal("People.Safes[0]", SpriteOf("People.Safe"));

        // Opening the first channel sets Complete[0] and shows its mark.
        Play("People.Rostik");
        Assert.Contains("link opened: https://channels.example/creator-01", Output.ToString());
        Assert.Equal(1, People.Complete[0]);
        Assert.True(Object("People.Completes[0]").activeSelf);
    }

    [Fact]
    public void ThemesAreLockedUntilAffordable()
    {
        StartGame();
        // Three presses give Bal 3. That unblocks the first theme but keeps the second blocked, so
        // Buy2 spends nothing.
        Press("People.PlusBal", 3);
        Assert.False(Object("People.block1").activeSelf);
        Assert.True(Object("People.block2").activeSelf);
        Play("People.Buy2");
        Assert.Equal(3, People.Bal);
        Assert.Equal(0, People.Buyed[1]);
    }
}
