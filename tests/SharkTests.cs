/*
 * Runs the fight screen. Purchases with Home.score raise da and hp, each tap on an enemy lowers
 * its health, and a counterattack sets shatt to 1 until Accept1 settles it. Downing both enemies
 * unlocks part eight. The Defeat helper loops hits and accepts, so tests do not depend on when
 * counterattacks fall.
 */
using Xunit;

public class SharkTests : GameTest
{
    /// <summary>
    /// Hits the enemy until it is down, settling each counterattack.
    /// </summary>
    void Defeat(string enemy)
    {
        // The 200-hit limit keeps the loop finite if the enemy never falls. A pending
        // counterattack is accepted before the next hit.
        for (int i = 0; i < 200 && (enemy == "Shark.enemy1" ? Shark.hpenemy1 : Shark.hpenemy2) > 0; i++)
        {
            Play(enemy);
            if (Shark.shatt == 1)
            {
                Play("Shark.Accept1");
            }
        }
    }

    [Fact]
    public void BothEnemiesDownUnlockPartEight()
    {
        StartGame();
        // 180001 pays for the damage upgrade, leaving 1, and da ends at 11.
        Home.score = 180001;
        Play("Shark.Open", "Shark.DamP", "Shark.buyDamage10");
        Assert.Equal(1, Home.score);
        Assert.Equal(11, Shark.da);
        Assert.Equal("11", Text("Shark.DA"));

        // hp at 100000 keeps the player alive through counterattacks here, and 22 on each enemy
        // keeps the fight short.
        Shark.hp = 100000;
        Shark.hpenemy1 = 22;
        Shark.hpenemy2 = 22;
        Play("Shark.Fight");
        Defeat("Shark.enemy1");
        Assert.False(Object("Shark.enemy1pan").activeSelf);
        Assert.True(Object("Shark.enemy2pan").activeSelf);
        Defeat("Shark.enemy2");
        Assert.True(Object("Shark.SharkFinish").activeSelf);
        Assert.Equal(8, Story.unlockPart);

        Play("Shark.Damage25R");
        Assert.Contains("ad shown: rewardedVideo", Output.ToString());
        Assert.Equal(36, Shark.da);
    }

    [Fact]
    public void HitsTakeDamageUntilACounterattack()
    {
        StartGame();
        Shark.hp = 100000;
        for (int i = 0; i < 2000 && Shark.shatt == 0; i++)
        {
            Play("Shark.enemy1");
            // Until a counterattack, each hit takes 10 from the starting 10000000, so after i + 1
            // hits 10000000 - (i + 1) * 10 is left.
            Assert.True(Shark.shatt == 1 || Shark.hpenemy1 == 10000000 - (i + 1) * 10);
        }
        Assert.Equal(1, Shark.shatt);
        Assert.Equal("10k", Text("Shark.damgeAt"));
        Assert.True(Object("Shark.Attacked").activeSelf);
        long before = Shark.hpenemy1;

        // Accepting the 10k counterattack takes 10000 from 100000, leaving 90000, and leaves the
        // enemy's health as it was.
        Play("Shark.Accept1");
        Assert.Equal(90000, Shark.hp);
        Assert.Equal(0, Shark.shatt);
        Assert.Equal(before, Shark.hpenemy1);
        Assert.False(Object("Shark.Attacked").activeSelf);
    }

    [Fact]
    public void CounterattackKillsAWeakPlayerUntilRevived()
    {
        StartGame();
        Shark.hpenemy1 = 0;
        // A counterattack against 25000 hp kills the player: hp is reset to 100, shdied is set,
        // and Died shows until Revive.
        Shark.hp = 25000;
        Shark.shatt = 1;
        Play("Shark.Accept1");
        Assert.Equal(100, Shark.hp);
        Assert.Equal(1, Shark.shdied);
        Assert.True(Object("Shark.Died").activeSelf);

        Play("Shark.Revive");
        Assert.Equal(0, Shark.shdied);
        Assert.False(Object("Shark.Died").activeSelf);
    }

    [Fact]
    public void PurchasesAtThePriceBuyAndStopAtTheCap()
    {
        StartGame();
        Home.score = 180000;
        // The wait lets block[0] reflect the new score before buying.
        Play("wait 0.1");
        Assert.False(Object("Shark.block[0]").activeSelf);
        Play("Shark.buyHealth10");
        Assert.Equal(0, Home.score);
        Assert.Equal(200, Shark.hp);

        Home.score = 100000000;
        // Adding 100 to 9995 is refused and MAX[2] shows. The label cuts 9995 down to 9.9K rather
        // than rounding it up.
        Shark.da = 9995;
        Play("Shark.buyDamage100");
        Assert.Equal(9995, Shark.da);
        Assert.True(Object("Shark.MAX[2]").activeSelf);
        Assert.Equal("9.9K", Text("Shark.DA"));
    }
}
