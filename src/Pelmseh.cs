/*
 * Runs an upgrade shop for four stats: two shown as minutes and two as percentages. Each stat has
 * a current value, a cap and a price, all held in static fields shared with other scripts. Buttons
 * pick the active shop through shopNow, and Update then redraws that shop's texts, price label and
 * blockers every frame. A box is opened by paying from Home.score, by a finished rewarded ad, or
 * directly when Donate.DonateCheck is 1; its rolled boxBonus waits until Accept1 adds it and
 * raises the price. Caps rise by 25 through PlusR or the same ad callback.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using TMPro;

public class Pelmseh : MonoBehaviour
{
    /// <summary>
    /// comp, pdm, gd and pdmn are open flags (0 closed, 1 open) for the four shop blocks; the
    /// OpenUpgrade methods toggle them and Exit clears them, so the next OpenUpgrade call opens
    /// instead of closing.
    /// </summary>
    int comp;
    /// <summary>
    /// Holds the last rolled bonus (10 to 19) between the roll and Accept1; Accept1 reads it but
    /// does not clear it.
    /// </summary>
    int boxBonus;
    /// <summary>
    /// Values 1 to 4 select the shop set by Comp, PDM, GD and PDMN; the start value 0 matches no
    /// branch, so the shop part of Update, BuyTime and Accept1 do nothing until one of those
    /// setters runs.
    /// </summary>
    int shopNow;
    int pdm;
    int gd;
    int pdmn;
    /// <summary>
    /// Remembers which ad button was pressed last (1 opens a box, 2 raises a cap), because the ad
    /// result arrives later in HandleShowResult, which has no other way to tell them apart.
    /// </summary>
    int reward;

    /// <summary>
    /// Time values turn into minutes for display by *60/100 with integer division, e.g. 25 gives 15
    /// min, 300 gives 180 min and 19 gives 11 min (1140/100 truncated).
    /// </summary>
    public static int MaxTimeComp;
    public static int MaxTimePDM;
    public static int NowCompTime;
    public static int NowPDMTime;
    public static int NowProcentGameDev;
    public static int NowProcentPDM;
    public static int MaxProcentGD;
    public static int MaxProcentPDM;
    /// <summary>
    /// Prices are long because they are compared with and subtracted from Home.score; they only
    /// rise, in Accept1.
    /// </summary>
    public static long PriceCompTime;
    public static long PricePDMTime;
    public static long PriceGDProcent;
    public static long PricePDMProcent;
    /// <summary>
    /// Box, OpenBox, BoxTime and Accept form the box display: Box is the closed state, and the
    /// other three show a rolled bonus that is waiting for Accept1.
    /// </summary>
    public GameObject PlusR1, Shop, Box, OpenBox, Accept, BoxTime, MainNinja, MainPan, R, BlockPrice, BlockPriceMax;
    /// <summary>
    /// The index order of these four blocks doesn't follow shopNow; see Exit for the mapping.
    /// </summary>
    public GameObject[] BlockForShop = new GameObject[4];
    /// <summary>
    /// MaxTimeText shows the cap of whichever shop was last opened or raised, and nothing in Update
    /// rewrites it.
    /// </summary>
    public TextMeshProUGUI MaxTimeText, BoxTimeText, PriceText, CompText, PDMText, GameDevText, PDMTextN;
    public string storeID = "YOUR_GAME_ID";

    void Start()
    {
        // The second argument false turns off test mode; initialization must run before IsReady in
        // BuyTimeR and PlusR can report a ready ad.
        Advertisement.Initialize(storeID, false);
    }

    void Update()
    {
        // Tutorial steps in LeftAndRight.TutNow force panels open on every frame while a step
        // lasts, so closing them mid-step has no effect; step 26 also hides MainNinja and opens
        // the Comp block, slot 1.
        if (LeftAndRight.TutNow == 24) { MainPan.SetActive(true); }
        if (LeftAndRight.TutNow == 25) { MainPan.SetActive(true); MainNinja.SetActive(true); }
        if (LeftAndRight.TutNow == 26) { MainPan.SetActive(true); MainNinja.SetActive(false); Shop.SetActive(true); BlockForShop[1].SetActive(true); }
        if (LeftAndRight.TutNow == 27) { MainPan.SetActive(true); Shop.SetActive(true); BlockForShop[1].SetActive(true); }
        // Step 36 closes what the earlier steps opened and moves the step to 35 at once, so the
        // close happens in a single frame instead of on every frame.
        if (LeftAndRight.TutNow == 36) { MainPan.SetActive(false); Shop.SetActive(false); BlockForShop[1].SetActive(false); LeftAndRight.TutNow = 35; }

        // These labels refresh every frame from the static values, so changes made by other
        // scripts show without a call here.
        PDMText.text = NowPDMTime * 60 / 100 + " min";
        CompText.text = NowCompTime * 60 / 100 + " min";
        PDMTextN.text = "+" + NowProcentPDM + "%";
        GameDevText.text = "+" + NowProcentGameDev + "%";

        if (MaxTimeComp == 3)
        {
            PlusR1.SetActive(false);
        }

        // Only the block for the current shopNow runs. All four blocks have the same shape: cap
        // button, affordability blocker, max state, then price label.
        if (shopNow == 1)
        {
            // PlusR1 is hidden only when the cap equals 300 exactly.
            if (MaxTimeComp == 300)
            {
                PlusR1.SetActive(false);
            }
            else
            {
                PlusR1.SetActive(true);
            }

            // BlockPrice covers the buy button while the score is at or below the price and the
            // stat is below its cap; at the cap, BlockPriceMax takes over instead.
            if (Home.score <= PriceCompTime && NowCompTime != MaxTimeComp)
            {
                BlockPrice.SetActive(true);
            }
            else
            {
                BlockPrice.SetActive(false);
            }

            // At the cap the price becomes "max" and return ends Update for this frame, which
            // skips the price formatting and the two SetActive(false) calls below, so
            // BlockPriceMax and R stay on.
            if (NowCompTime == MaxTimeComp)
            {
                PriceText.text = "max";
                BlockPriceMax.SetActive(true);
                R.SetActive(true);
                return;
            }

            // Prices below 1000 show in full, below a million as thousands with one truncated
            // decimal, and below a billion as millions the same way; a zero decimal is dropped.
            // E.g. 12345 gives "$12.3K", 1999 gives "$1.9K", 2000000 gives "$2M" and 1500000 gives
            // "$1.5M". At a billion or more no branch matches and the text keeps its last value.
            if (PriceCompTime < 1000) { PriceText.text = "$" + PriceCompTime; }

            if (PriceCompTime >= 1000 && PriceCompTime < 1000000)
            {
                // Dividing by 100 and taking %10 picks the hundreds digit, which is the first
                // decimal of the K value.
                if (PriceCompTime / 100 % 10 > 0)
                {
                    PriceText.text = "$" + PriceCompTime / 1000 + "." + PriceCompTime / 100 % 10 + "K";
                }
                else
                {
                    PriceText.text = "$" + PriceCompTime / 1000 + "K";
                }
            }

            if (PriceCompTime >= 1000000 && PriceCompTime < 1000000000)
            {
                // Dividing by 100000 and taking %10 picks the hundred-thousands digit, the first
                // decimal of the M value.
                if (PriceCompTime / 100000 % 10 > 0)
                {
                    PriceText.text = "$" + PriceCompTime / 1000000 + "." + PriceCompTime / 100000 % 10 + "M";
                }
                else
                {
                    PriceText.text = "$" + PriceCompTime / 1000000 + "M";
                }
            }

            // Reached only below the cap, so these calls undo the max state when the player
            // switches from a maxed shop to one that isn't maxed.
            BlockPriceMax.SetActive(false);
            R.SetActive(false);
        }

        if (shopNow == 2)
        {
            // The second time shop shares the 300 cap limit of the first.
            if (MaxTimePDM == 300)
            {
                PlusR1.SetActive(false);
            }
            else
            {
                PlusR1.SetActive(true);
            }

            if (Home.score <= PricePDMTime && NowPDMTime != MaxTimePDM)
            {
                BlockPrice.SetActive(true);
            }
            else
            {
                BlockPrice.SetActive(false);
            }

            if (NowPDMTime == MaxTimePDM)
            {
                PriceText.text = "max";
                BlockPriceMax.SetActive(true);
                R.SetActive(true);
                return;
            }

            if (PricePDMTime < 1000) { PriceText.text = "$" + PricePDMTime; }

            if (PricePDMTime >= 1000 && PricePDMTime < 1000000)
            {
                if (PricePDMTime / 100 % 10 > 0)
                {
                    PriceText.text = "$" + PricePDMTime / 1000 + "." + PricePDMTime / 100 % 10 + "K";
                }
                else
                {
                    PriceText.text = "$" + PricePDMTime / 1000 + "K";
                }
            }

            if (PricePDMTime >= 1000000 && PricePDMTime < 1000000000)
            {
                if (PricePDMTime / 100000 % 10 > 0)
                {
                    PriceText.text = "$" + PricePDMTime / 1000000 + "." + PricePDMTime / 100000 % 10 + "M";
                }
                else
                {
                    PriceText.text = "$" + PricePDMTime / 1000000 + "M";
                }
            }

            BlockPriceMax.SetActive(false);
            R.SetActive(false);
        }

        if (shopNow == 3)
        {
            // The two percent shops check their cap against 320 instead of 300.
            if (MaxProcentGD == 320)
            {
                PlusR1.SetActive(false);
            }
            else
            {
                PlusR1.SetActive(true);
            }

            if (Home.score <= PriceGDProcent && NowProcentGameDev != MaxProcentGD)
            {
                BlockPrice.SetActive(true);
            }
            else
            {
                BlockPrice.SetActive(false);
            }

            if (NowProcentGameDev == MaxProcentGD)
            {
                PriceText.text = "max";
                BlockPriceMax.SetActive(true);
                R.SetActive(true);
                return;
            }

            if (PriceGDProcent < 1000) { PriceText.text = "$" + PriceGDProcent; }

            if (PriceGDProcent >= 1000 && PriceGDProcent < 1000000)
            {
                if (PriceGDProcent / 100 % 10 > 0)
                {
                    PriceText.text = "$" + PriceGDProcent / 1000 + "." + PriceGDProcent / 100 % 10 + "K";
                }
                else
                {
                    PriceText.text = "$" + PriceGDProcent / 1000 + "K";
                }
            }

            if (PriceGDProcent >= 1000000 && PriceGDProcent < 1000000000)
            {
                if (PriceGDProcent / 100000 % 10 > 0)
                {
                    PriceText.text = "$" + PriceGDProcent / 1000000 + "." + PriceGDProcent / 100000 % 10 + "M";
                }
                else
                {
                    PriceText.text = "$" + PriceGDProcent / 1000000 + "M";
                }
            }

            BlockPriceMax.SetActive(false);
            R.SetActive(false);
        }

        if (shopNow == 4)
        {
            if (MaxProcentPDM == 320)
            {
                PlusR1.SetActive(false);
            }
            else
            {
                PlusR1.SetActive(true);
            }

            if (Home.score <= PricePDMProcent && NowProcentPDM != MaxProcentPDM)
            {
                BlockPrice.SetActive(true);
            }
            else
            {
                BlockPrice.SetActive(false);
            }

            if (NowProcentPDM == MaxProcentPDM)
            {
                PriceText.text = "max";
                BlockPriceMax.SetActive(true);
                R.SetActive(true);
                return;
            }

            if (PricePDMProcent < 1000) { PriceText.text = "$" + PricePDMProcent; }

            if (PricePDMProcent >= 1000 && PricePDMProcent < 1000000)
            {
                if (PricePDMProcent / 100 % 10 > 0)
                {
                    PriceText.text = "$" + PricePDMProcent / 1000 + "." + PricePDMProcent / 100 % 10 + "K";
                }
                else
                {
                    PriceText.text = "$" + PricePDMProcent / 1000 + "K";
                }
            }

            if (PricePDMProcent >= 1000000 && PricePDMProcent < 1000000000)
            {
                if (PricePDMProcent / 100000 % 10 > 0)
                {
                    PriceText.text = "$" + PricePDMProcent / 1000000 + "." + PricePDMProcent / 100000 % 10 + "M";
                }
                else
                {
                    PriceText.text = "$" + PricePDMProcent / 1000000 + "M";
                }
            }

            BlockPriceMax.SetActive(false);
            R.SetActive(false);
        }
    }

    public void Open()
    {
        // Opening only moves the tutorial forward: a step already at or past 24 is left as is, so
        // reopening never rewinds it.
        if (LeftAndRight.TutNow < 24)
        {
            LeftAndRight.TutNow = 24;
        }
        MainPan.SetActive(true);
    }

    public void Exit()
    {
        MainPan.SetActive(false);

        // Each shop owns one BlockForShop slot: shop 1 uses [1], shop 2 uses [0], shop 3 uses [3]
        // and shop 4 uses [2]. The OpenUpgrade methods use the same mapping.
        if (shopNow == 1)
        {
            Shop.SetActive(false);
            BlockForShop[1].SetActive(false);
            comp = 0;
        }

        if (shopNow == 2)
        {
            Shop.SetActive(false);
            BlockForShop[0].SetActive(false);
            pdm = 0;
        }

        if (shopNow == 3)
        {
            Shop.SetActive(false);
            BlockForShop[3].SetActive(false);
            gd = 0;
        }

        if (shopNow == 4)
        {
            Shop.SetActive(false);
            BlockForShop[2].SetActive(false);
            pdmn = 0;
        }
    }

    public void OpenUpgradeGameDev()
    {
        // A first press opens the GD block and closes the PDMN block with its flag, since the two
        // share the Shop panel; a second press closes it. The cap text is written only on open.
        if (gd == 0)
        {
            gd = 1;
            Shop.SetActive(false);
            BlockForShop[2].SetActive(false);
            pdmn = 0;
            Shop.SetActive(true);
            BlockForShop[3].SetActive(true);

            MaxTimeText.text = "Max:" + MaxProcentGD + "%";
        }
        else
        {
            Shop.SetActive(false);
            BlockForShop[3].SetActive(false);
            gd = 0;
        }
    }

    public void OpenUpgradePDMN()
    {
        // Mirrors OpenUpgradeGameDev with the two blocks swapped.
        if (pdmn == 0)
        {
            pdmn = 1;
            Shop.SetActive(false);
            BlockForShop[3].SetActive(false);
            gd = 0;
            Shop.SetActive(true);
            BlockForShop[2].SetActive(true);

            MaxTimeText.text = "Max:" + MaxProcentPDM + "%";
        }
        else
        {
            Shop.SetActive(false);
            BlockForShop[2].SetActive(false);
            pdmn = 0;
        }
    }

    public void OpenUpgradeComp()
    {
        // Comp and PDM pair up the same way GD and PDMN do, each closing the other when it opens.
        if (comp == 0)
        {
            comp = 1;
            Shop.SetActive(false);
            BlockForShop[0].SetActive(false);
            pdm = 0;
            Shop.SetActive(true);
            BlockForShop[1].SetActive(true);

            // The cap is shown with the same minute conversion, e.g. a cap of 100 gives "Max:60
            // min".
            MaxTimeText.text = "Max:" + MaxTimeComp * 60 / 100 + " min";
        }
        else
        {
            Shop.SetActive(false);
            BlockForShop[1].SetActive(false);
            comp = 0;
        }
    }

    public void OpenUpgradePDM()
    {
        if (pdm == 0)
        {
            pdm = 1;
            Shop.SetActive(false);
            BlockForShop[1].SetActive(false);
            comp = 0;
            Shop.SetActive(true);
            BlockForShop[0].SetActive(true);

            MaxTimeText.text = "Max:" + MaxTimePDM * 60 / 100 + " min";
        }
        else
        {
            Shop.SetActive(false);
            BlockForShop[0].SetActive(false);
            pdm = 0;
        }
    }

    /// <summary>
    /// These setters only choose the shop and open no panel, so one must run before any buy, cap
    /// raise or accept meant for that shop.
    /// </summary>
    public void Comp()
    {
        shopNow = 1;
    }

    public void PDM()
    {
        shopNow = 2;
    }

    public void GD()
    {
        shopNow = 3;
    }

    public void PDMN()
    {
        shopNow = 4;
    }

    public void NextToNinj()
    {
        // MainNinja is also shown by tutorial step 25 and hidden by step 26 in Update.
        MainNinja.SetActive(true);
    }

    public void NextToPelm()
    {
        MainNinja.SetActive(false);
    }

    /// <summary>
    /// Sets reward to 1 so that the ad callback knows it should open a box. When DonateCheck is 1,
    /// the ad is skipped and the box opens right away. If no ad is ready, nothing happens.
    /// </summary>
    public void BuyTimeR()
    {
        // reward is set before the DonateCheck test, so it already holds the right value when the
        // ad callback later runs.
        reward = 1;
        if (Donate.DonateCheck == 1)
        {
            if (shopNow == 1)
            {
                // Random.Range with int arguments excludes the upper bound, so the bonus is 10 to
                // 19. It is stored in boxBonus and applied later by Accept1.
                boxBonus = Random.Range(10, 20);
                // Time shops show the bonus in minutes (10 to 19 gives 6 to 11 min), and percent
                // shops show it as "+N%"; Accept1 adds the raw bonus, not the shown value.
                BoxTimeText.text = boxBonus * 60 / 100 + " min";
                Box.SetActive(false);
                BoxTime.SetActive(true);
                OpenBox.SetActive(true);
                Accept.SetActive(true);
            }

            if (shopNow == 2)
            {
                boxBonus = Random.Range(10, 20);
                BoxTimeText.text = boxBonus * 60 / 100 + " min";
                Box.SetActive(false);
                BoxTime.SetActive(true);
                OpenBox.SetActive(true);
                Accept.SetActive(true);
            }

            if (shopNow == 3)
            {
                boxBonus = Random.Range(10, 20);
                BoxTimeText.text = "+" + boxBonus + "%";
                Box.SetActive(false);
                BoxTime.SetActive(true);
                OpenBox.SetActive(true);
                Accept.SetActive(true);
            }

            if (shopNow == 4)
            {
                boxBonus = Random.Range(10, 20);
                BoxTimeText.text = "+" + boxBonus + "%";
                Box.SetActive(false);
                BoxTime.SetActive(true);
                OpenBox.SetActive(true);
                Accept.SetActive(true);
                return;
            }
        }
        else
        {
            // If no rewarded ad is ready, the press changes nothing but reward, and no callback
            // follows.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                // HandleShowResult reads reward and shopNow only when the ad ends, so changing the
                // shop while the ad plays changes which stat is rewarded.
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Sets reward to 2 so that the ad callback raises a cap instead of opening a box. Each raise
    /// adds 25.
    /// </summary>
    public void PlusR()
    {
        reward = 2;
        if (Donate.DonateCheck == 1)
        {
            if (shopNow == 1)
            {
                // The check comes before the add, so a cap just under the limit still gets the
                // whole 25, e.g. 290 becomes 315.
                if (MaxTimeComp < 300)
                {
                    MaxTimeComp += 25;
                    MaxTimeText.text = "Max:" + MaxTimeComp * 60 / 100 + " min";
                }
            }

            if (shopNow == 2)
            {
                if (MaxTimePDM < 300)
                {
                    MaxTimePDM += 25;

                    MaxTimeText.text = "Max:" + MaxTimePDM * 60 / 100 + " min";
                }
            }

            if (shopNow == 3)
            {
                if (MaxProcentGD < 320)
                {
                    MaxProcentGD += 25;

                    MaxTimeText.text = "Max:" + MaxProcentGD + "%";
                }
            }

            if (shopNow == 4)
            {
                if (MaxProcentPDM < 320)
                {
                    MaxProcentPDM += 25;

                    MaxTimeText.text = "Max:" + MaxProcentPDM + "%";
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    public void BuyTime()
    {
        // A score equal to the price is enough to buy. The price is taken before the roll, and the
        // box then waits for Accept1.
        if (shopNow == 1 && Home.score >= PriceCompTime)
        {
            Home.score -= PriceCompTime;

            // This is the same 10 to 19 roll as the ad and DonateCheck paths, so paid and free
            // boxes give the same range.
            boxBonus = Random.Range(10, 20);
            BoxTimeText.text = boxBonus * 60 / 100 + " min";
            Box.SetActive(false);
            BoxTime.SetActive(true);
            OpenBox.SetActive(true);
            Accept.SetActive(true);
        }

        if (shopNow == 2 && Home.score >= PricePDMTime)
        {
            Home.score -= PricePDMTime;

            boxBonus = Random.Range(10, 20);
            BoxTimeText.text = boxBonus * 60 / 100 + " min";

            Box.SetActive(false);
            BoxTime.SetActive(true);
            OpenBox.SetActive(true);
            Accept.SetActive(true);
        }

        if (shopNow == 3 && Home.score >= PriceGDProcent)
        {
            Home.score -= PriceGDProcent;

            boxBonus = Random.Range(10, 20);
            BoxTimeText.text = "+" + boxBonus + "%";

            Box.SetActive(false);
            BoxTime.SetActive(true);
            OpenBox.SetActive(true);
            Accept.SetActive(true);
        }

        if (shopNow == 4 && Home.score >= PricePDMProcent)
        {
            Home.score -= PricePDMProcent;

            boxBonus = Random.Range(10, 20);
            BoxTimeText.text = "+" + boxBonus + "%";

            Box.SetActive(false);
            BoxTime.SetActive(true);
            OpenBox.SetActive(true);
            Accept.SetActive(true);
        }
    }

    /// <summary>
    /// Applies the pending boxBonus to the current stat, clamped to its cap. For example, 290 + 15
    /// with a cap of 300 gives 300. After that, the box UI resets and that shop's price rises by a
    /// fixed step.
    /// </summary>
    public void Accept1()
    {
        if (shopNow == 1)
        {
            if (NowCompTime + boxBonus <= MaxTimeComp)
            {
                NowCompTime += boxBonus;
            }
            else
            {
                NowCompTime = MaxTimeComp;
            }

            // Restores the closed-box state that BuyTime, BuyTimeR and HandleShowResult switch
            // away from.
            Box.SetActive(true);
            OpenBox.SetActive(false);
            Accept.SetActive(false);
            BoxTime.SetActive(false);

            // Each shop has its own price step: +1,000,000 for shop 1, +500,000 for shop 2,
            // +50,000 for shop 3 and +100,000 for shop 4. The step is added even when the stat was
            // clamped to its cap.
            PriceCompTime += 1000000;
        }

        if (shopNow == 2)
        {
            if (NowPDMTime + boxBonus <= MaxTimePDM)
            {
                NowPDMTime += boxBonus;
            }
            else
            {
                NowPDMTime = MaxTimePDM;
            }

            Box.SetActive(true);
            OpenBox.SetActive(false);
            Accept.SetActive(false);
            BoxTime.SetActive(false);

            PricePDMTime += 500000;
        }

        if (shopNow == 3)
        {
            if (NowProcentGameDev + boxBonus <= MaxProcentGD)
            {
                NowProcentGameDev += boxBonus;
            }
            else
            {
                NowProcentGameDev = MaxProcentGD;
            }

            Box.SetActive(true);
            OpenBox.SetActive(false);
            Accept.SetActive(false);
            BoxTime.SetActive(false);

            PriceGDProcent += 50000;
        }

        if (shopNow == 4)
        {
            if (NowProcentPDM + boxBonus <= MaxProcentPDM)
            {
                NowProcentPDM += boxBonus;
            }
            else
            {
                NowProcentPDM = MaxProcentPDM;
            }

            Box.SetActive(true);
            OpenBox.SetActive(false);
            Accept.SetActive(false);
            BoxTime.SetActive(false);

            PricePDMProcent += 100000;
        }
    }

    /// <summary>
    /// Rewards are given only when the ad finishes. A skipped or failed ad grants nothing. The
    /// value of reward set by the last button press decides what is given.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            // These branches match the DonateCheck paths of BuyTimeR and PlusR, so a finished ad
            // gives the same result as the direct path.
            if (reward == 1)
            {
                if (shopNow == 1)
                {
                    boxBonus = Random.Range(10, 20);

                    BoxTimeText.text = boxBonus * 60 / 100 + " min";

                    Box.SetActive(false);
                    BoxTime.SetActive(true);
                    OpenBox.SetActive(true);
                    Accept.SetActive(true);
                }

                if (shopNow == 2)
                {
                    boxBonus = Random.Range(10, 20);

                    BoxTimeText.text = boxBonus * 60 / 100 + " min";

                    Box.SetActive(false);
                    BoxTime.SetActive(true);
                    OpenBox.SetActive(true);
                    Accept.SetActive(true);
                }

                if (shopNow == 3)
                {
                    boxBonus = Random.Range(10, 20);
                    BoxTimeText.text = "+" + boxBonus + "%";
                    Box.SetActive(false);
                    BoxTime.SetActive(true);
                    OpenBox.SetActive(true);
                    Accept.SetActive(true);
                }

                if (shopNow == 4)
                {
                    boxBonus = Random.Range(10, 20);
                    BoxTimeText.text = "+" + boxBonus + "%";
                    Box.SetActive(false);
                    BoxTime.SetActive(true);
                    OpenBox.SetActive(true);
                    Accept.SetActive(true);
                }
            }

            // reward is not reset after use, so it keeps its value until the next button press
            // sets it again.
            if (reward == 2)
            {
                if (shopNow == 1)
                {
                    if (MaxTimeComp < 300)
                    {
                        MaxTimeComp += 25;

                        MaxTimeText.text = "Max:" + MaxTimeComp * 60 / 100 + " min";
                    }
                }

                if (shopNow == 2)
                {
                    if (MaxTimePDM < 300)
                    {
                        MaxTimePDM += 25;

                        MaxTimeText.text = "Max:" + MaxTimePDM * 60 / 100 + " min";
                    }
                }

                if (shopNow == 3)
                {
                    if (MaxProcentGD < 320)
                    {
                        MaxProcentGD += 25;

                        MaxTimeText.text = "Max:" + MaxProcentGD + "%";
                    }
                }

                if (shopNow == 4)
                {
                    if (MaxProcentPDM < 320)
                    {
                        MaxProcentPDM += 25;

                        MaxTimeText.text = "Max:" + MaxProcentPDM + "%";
                    }
                }
            }
        }
    }
}
