/*
 * Checks the car, house and room shops. A purchase takes its price from Home.score, marks the item
 * owned and shows it on the main page, Select swaps the shown sprite, and the shown car comes back
 * after a pause and relaunch.
 */
using Xunit;

public class ShopTests : GameTest
{
    [Fact]
    public void CarIsBoughtAndShownOnTheMainPage()
    {
        StartGame();
        Home.score = 200000;
        // With 200000, Buy2 is refused and Buy1 costs 199000, leaving 1000. Owning car 0 clears
        // its block while car 1 stays blocked.
        Play("CarShop.Open", "CarShop.Buy2");
        Assert.Equal(200000, Home.score);
        Play("CarShop.Buy1");
        Assert.Equal(1000, Home.score);
        Assert.Equal(1, CarShop.Car[0]);
        Assert.Equal(0, CarShop.CarOnMain);
        Assert.Equal("CarShop.CarMainSprite[0]", SpriteOf("CarShop.CarMainIm"));
        Assert.False(Object("CarShop.Block[0]").activeSelf);
        Assert.True(Object("CarShop.Block[1]").activeSelf);
        Assert.False(Object("CarShop.BuyCar[1]").activeSelf);
    }

    [Fact]
    public void HouseSelectSwapsTheSprite()
    {
        StartGame();
        Home.score = 10100;
        // 10100 covers house 1 at 100 and house 2 at 10000 exactly, and the last house bought is
        // shown.
        Play("HouseShop.Buy1", "HouseShop.Buy2");
        Assert.Equal(0, Home.score);
        Assert.Equal("HouseShop.HouseMainSprite[1]", SpriteOf("HouseShop.HouseMainIm"));
        Play("HouseShop.Select1");
        Assert.Equal(0, HouseShop.HouseOnMain);
        Assert.Equal("HouseShop.HouseMainSprite[0]", SpriteOf("HouseShop.HouseMainIm"));
    }

    [Fact]
    public void RoomSpritesAreShiftedByOne()
    {
        StartGame();
        Home.score = 799000;
        // Room 0 costs all 799000. Owning it shows RoomMainSprite[1], while Select0 shows
        // RoomMainSprite[0].
        Play("RoomShop.Buy1");
        Assert.Equal(0, Home.score);
        Assert.Equal(1, RoomShop.Room[0]);
        Assert.Equal("RoomShop.RoomMainSprite[1]", SpriteOf("RoomShop.RoomMainIm"));
        Play("RoomShop.Select0");
        Assert.Equal("RoomShop.RoomMainSprite[0]", SpriteOf("RoomShop.RoomMainIm"));
    }

    [Fact]
    public void ShownCarComesBackAfterARestart()
    {
        StartGame();
        Home.score = 799000;
        // The pause is what writes the bought car before Launch restarts the app.
        Play("CarShop.Buy2", "pause");
        Launch();
        StartGame();
        Assert.Equal(1, CarShop.Car[1]);
        Assert.Equal("CarShop.CarMainSprite[1]", SpriteOf("CarShop.CarMainIm"));
    }
}
