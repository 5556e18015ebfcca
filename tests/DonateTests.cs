/*
 * Checks donation through Donate's buttons and through calls made directly on the running scripts,
 * since Host refuses the store callbacks when they are pressed by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DonateTests : GameTest
{
    [Fact]
    public void PanelOpensUntilTheDonationIsDone()
    {
        StartGame();
        Play("Donate.ExitDon", "Donate.OpenDon");
        Assert.True(Object("Donate.DonPan").activeSelf);

        // Both presses are refused with a printed note, and DonateCheck stays 0.
        Play("Home.PlusMoney", "Donate.CompleteNoRek");
        Assert.Contains("Home.PlusMoney: only the store calls this", Output.ToString());
        Assert.Contains("Donate.CompleteNoRek: only the store calls this", Output.ToString());
        Assert.Equal(0, Donate.DonateCheck);

        // The direct call on the running Home script does what the store would do after a payment.
        Engine.Scripts.OfType<Home>().Single().PlusMoney();
        Assert.Equal(2500000101, Home.score);
        Assert.Equal(1000, Work.exp);
        Play("Donate.ExitDon", "Donate.OpenDon");
        Assert.False(Object("Donate.DonPan").activeSelf);
    }

    [Fact]
    public void DonorsGetRewardsWithoutAds()
    {
        StartGame();
        Engine.Scripts.OfType<Donate>().Single().CompleteNoRek();
        Play("School.BuyProfR", "Work.BoyMaxR");
        // After CompleteNoRek, these rewarded buttons must give their rewards without printing any
        // "ad shown" line.
        Assert.DoesNotContain("ad shown", Output.ToString());
        Assert.Equal(5, School.skillpoints);
        Assert.Equal(150, Work.MaxNRJ);
    }
}
