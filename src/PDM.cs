/*
 * Runs a timed resource-and-crafting screen. Three counters, P, D and M, fill on their own through
 * one coroutine each and can be topped up by button. createGame spends all three together, and
 * Accept then turns the spent prices into Home.score. Home.score in turn buys upgrades that raise
 * a counter's yield (pget, dget, mget stepping through PriceGet) or shorten its interval (pS, dS,
 * mS stepping backwards through PriceTime), and the rewarded variants grant the same upgrades
 * through a Unity Ads callback keyed by the reward field. The counters, levels, prices and
 * creation flags are static, so Start only redraws labels from them and restarts the coroutines
 * when Story.unlockPart is at least 4. Update redraws the numbers every frame, toggles the
 * overlays over what cannot be afforded, applies the offline catch-up once, and moves the story on
 * when CreationGamePDM reaches 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.Advertisements;

public class PDM : MonoBehaviour
{
    /// <summary>
    /// Game ID handed to Advertisement.Initialize in Start, with the test-mode flag false.
    /// </summary>
    public string storeID = "YOUR_UNITY_ADS_GAME_ID";
    /// <summary>
    /// P, D and M are the three counters spent by createGame. The coroutines and the GetP, GetD and
    /// GetM buttons add only while the sum stays below 1000000. In this class the offline catch-up
    /// in Update adds without that cap, so the million tier of the labels is reached through it.
    /// </summary>
    public static long P = 0;
    public static long D = 0;
    public static long M = 0;
    /// <summary>
    /// Seconds credited by the offline catch-up in Update, which first clamps it to
    /// Pelmseh.NowPDMTime * 36.
    /// </summary>
    public static long ts = 0;
    /// <summary>
    /// Interval in seconds between gains for each counter, valid from 1 to 9. PriceTime is indexed
    /// with 9 - pS, so 9 maps to index 0 and 1 maps to the trailing 0 that is shown as "max". It is
    /// also the divisor in the offline catch-up, so it must stay non-zero.
    /// </summary>
    public static int pS = 0;
    public static int dS = 0;
    public static int mS = 0;
    /// <summary>
    /// Yield per gain, which is also the upgrade level, valid from 1 to 9. PriceGet is indexed with
    /// pget - 1, so level 1 costs 200000 to raise, and level 9 reads the trailing 0 and is shown as
    /// "max".
    /// </summary>
    public static int pget = 0;
    public static int dget = 0;
    public static int mget = 0;
    /// <summary>
    /// Current cost of one creation in each counter. Accept rerolls them to 500..2499 and the
    /// rewarded cut only lowers them, which is why Update gives these labels only the plain and K
    /// tiers.
    /// </summary>
    public static int priceP = 0;
    public static int priceD = 0;
    public static int priceM = 0;
    /// <summary>
    /// Set to 1 by createGame while a creation has been paid for but not yet accepted, and cleared
    /// by Accept. Start reads it to show the result panel again.
    /// </summary>
    public static int wascreatedcheck = 0;

    /// <summary>
    /// Per-counter countdowns used by the coroutines. Start seeds them from the intervals, so the
    /// first gain comes a full interval after Start. The interval upgrades zero them so the next
    /// tick pays out and restarts at the new interval.
    /// </summary>
    private long pSone = 0;
    private long dSone = 0;
    private long mSone = 0;
    /// <summary>
    /// sh and cr track by parity whether the shop and create panels are open: even means closed, so
    /// the next toggle opens. Writing 2 forces the closed state without counting presses.
    /// </summary>
    private long sh = 0;
    private long cr = 0;
    /// <summary>
    /// Code of the reward that a pending ad grants in HandleShowResult. Codes 1-3 raise the yield
    /// of P, D, M, codes 4-6 cut the interval of P, D, M, and codes 7-9 cut the price of P, D, M.
    /// </summary>
    private long reward = 0;
    /// <summary>
    /// Set to 1 once the three coroutines have been started, so Open starts them only once. Being
    /// static, it keeps that value for later instances.
    /// </summary>
    public static int checkPDMUnlock = 0;
    /// <summary>
    /// Count of accepted creations, capped at 5 by Accept. Update moves the story on when it
    /// reaches 3 while Story.unlockPart is below 5.
    /// </summary>
    public static int CreationGamePDM = 0;
    /// <summary>
    /// shop, time and create are the sub-panels toggled by OpenShop, OpenTime/OpenGet and
    /// OpenCreate. MAIN is the whole screen that Open and Exit show and hide.
    /// </summary>
    public GameObject shop;
    public GameObject time;
    public GameObject create;
    /// <summary>
    /// wascreated and AcceptBlock are switched on and off together while a creation waits for
    /// Accept.
    /// </summary>
    public GameObject wascreated;
    public GameObject MAIN;
    public GameObject AcceptBlock;
    /// <summary>
    /// pBlack, dBlack and mBlack are shown while a counter is below its price. crBlack is hidden
    /// only when all three prices are met, which matches createGame's test.
    /// </summary>
    public GameObject pBlack;
    public GameObject dBlack;
    public GameObject mBlack;
    public GameObject crBlack;
    public TextMeshProUGUI pText;
    public TextMeshProUGUI dText;
    public TextMeshProUGUI mText;
    /// <summary>
    /// Countdown labels written by the coroutines, one per counter, as the remaining seconds
    /// followed by "s".
    /// </summary>
    public TextMeshProUGUI msText;
    public TextMeshProUGUI psText;
    public TextMeshProUGUI dsText;
    /// <summary>
    /// Labels for the next upgrade cost: the PriceGet ones for yield and the PriceTime ones for
    /// interval. Each reads "max" at the last level.
    /// </summary>
    public TextMeshProUGUI PriceGetP;
    public TextMeshProUGUI PriceGetD;
    public TextMeshProUGUI PriceGetM;
    public TextMeshProUGUI PriceTimeP;
    public TextMeshProUGUI PriceTimeD;
    public TextMeshProUGUI PriceTimeM;
    /// <summary>
    /// Labels for priceP, priceD and priceM, rewritten every frame by Update.
    /// </summary>
    public TextMeshProUGUI priceDtext;
    public TextMeshProUGUI pricePtext;
    public TextMeshProUGUI priceMtext;
    /// <summary>
    /// Shows the payout Accept will add: (priceM + priceD + priceP) * 222 * (100 +
    /// Pelmseh.NowProcentPDM) / 100.
    /// </summary>
    public TextMeshProUGUI Profit;
    /// <summary>
    /// The three six-slot arrays share one layout: slots 0-2 are the P, D and M yield buttons and
    /// slots 3-5 the P, D and M interval buttons. BlockMax and Rek slots are switched on at the max
    /// level, and NoMoney1 slots are toggled every frame by affordability.
    /// </summary>
    public GameObject[] BlockMax = new GameObject[6];
    public GameObject[] NoMoney1 = new GameObject[6];
    public GameObject[] Rek = new GameObject[6];
    /// <summary>
    /// The two shop tab images. OpenTime shows the white time sprite and the grey get sprite, and
    /// every other path that touches them sets the reverse.
    /// </summary>
    public Image timeIm;
    public Image getIm;
    public Sprite greyTime;
    public Sprite whiteTime;
    public Sprite greyGet;
    public Sprite whiteGet;
    /// <summary>
    /// Cost to raise yield from level i + 1, read as PriceGet[pget - 1]. Eight paid steps take a
    /// level from 1 to 9. The last entry is 0 and is read only at max, where Update's affordability
    /// check compares Home.score against 0.
    /// </summary>
    private long[] PriceGet = new long[] { 200000, 400000, 600000, 800000, 1000000, 1200000, 1400000, 2000000, 0};
    /// <summary>
    /// Cost to cut an interval by one second, read as PriceTime[9 - pS]. At pS = 9 the cost is
    /// 150000, at pS = 2 it is 1500000, and pS = 1 reads the trailing 0.
    /// </summary>
    private long[] PriceTime = new long[] { 150000, 300000, 450000, 600000, 750000, 900000, 1100000, 1500000, 0};


    /// <summary>
    /// Rebuilds the screen from static state when the component starts. Ads are initialized, the
    /// countdowns are seeded from the intervals, the coroutines restart if story part 4 is
    /// unlocked, and every price and Profit label is redrawn because none of them is kept between
    /// instances.
    /// </summary>
    private void Start()
    {
        // Starts ad initialization early so that a rewarded button pressed later can find an ad
        // through Advertisement.IsReady.
        Advertisement.Initialize(storeID, false);
        pSone = pS;
        dSone = dS;
        mSone = mS;
        // The coroutines run from story part 4 on; before that, Open starts them on first use.
        // Setting checkPDMUnlock here keeps Open from starting a second set.
        if (Story.unlockPart >= 4)
        {
            StartCoroutine(SecondP());
            StartCoroutine(SecondD());
            StartCoroutine(SecondM());
            checkPDMUnlock = 1;
        }
        // Profit label: the three prices are summed, multiplied by 222, scaled by the percentage
        // bonus and then shortened. Example: prices 500, 500 and 500 with NowProcentPDM 10 give
        // 1500 * 222 = 333000, and 333000 * 110 / 100 = 366300, shown as "$366.3K".
        if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000)
        {
            Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100);
        }
        // From 1000 to 999999 the value is shown in thousands with one truncated decimal. The
        // decimal is dropped when it is 0, so 200000 shows "$200K", not "$200.0K".
        if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 >= 1000 && (priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000000)
        {
            if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100 % 10 > 0)
            {
                Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000) + "." + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100 % 10) + "K";
            }
            else
            {
                Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000) + "K";
            }
        }
        // Millions tier: the decimal digit is value / 100000 % 10, so 1250000 shows "$1.2M"
        // (truncated, not rounded). A value of 1000000000 or more matches no tier here, and the
        // label is left as it was.
        if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 >= 1000000 && (priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000000000)
        {
            if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100000 % 10 > 0)
            {
                Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000000) + "." + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100000 % 10) + "M";
            }
            else
            {
                Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000000) + "M";
            }
        }
        // Level 9 is the cap: the label reads "max" and the slot 0 overlays turn on. Any other
        // level shows the price of the next step, PriceGet[pget - 1], so pget must be at least 1
        // here.
        if (pget == 9)
        {
            PriceGetP.text = "max";
            Rek[0].SetActive(true);
            BlockMax[0].SetActive(true);
        }
        else
        {
            // With the PriceGet values only the K and M tiers are reached: 200000 to 800000 show
            // as K, and 1000000 and up show as M, so 1200000 shows "$1.2M".
            if (PriceGet[pget - 1] < 1000)
            {
                PriceGetP.text = "$" + PriceGet[pget - 1];
            }
            if (PriceGet[pget - 1] >= 1000 && PriceGet[pget - 1] < 1000000)
            {
                if (PriceGet[pget - 1] / 100 % 10 > 0)
                {
                    PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "." + (PriceGet[pget - 1] / 100 % 10) + "K";
                }
                else
                {
                    PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "K";
                }
            }
            if (PriceGet[pget - 1] >= 1000000 && PriceGet[pget - 1] < 1000000000)
            {
                if (PriceGet[pget - 1] / 100000 % 10 > 0)
                {
                    PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "." + (PriceGet[pget - 1] / 100000 % 10) + "M";
                }
                else
                {
                    PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "M";
                }
            }
        }
        // D yield label, with the same tiers as P and slot 1 of Rek and BlockMax.
        if (dget == 9)
        {
            PriceGetD.text = "max";
            Rek[1].SetActive(true);
            BlockMax[1].SetActive(true);
        }
        else
        {
            if (PriceGet[dget - 1] < 1000)
            {
                PriceGetD.text = "$" + PriceGet[dget - 1];
            }
            if (PriceGet[dget - 1] >= 1000 && PriceGet[dget - 1] < 1000000)
            {
                if (PriceGet[dget - 1] / 100 % 10 > 0)
                {
                    PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "." + (PriceGet[dget - 1] / 100 % 10) + "K";
                }
                else
                {
                    PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "K";
                }
            }
            if (PriceGet[dget - 1] >= 1000000 && PriceGet[dget - 1] < 1000000000)
            {
                if (PriceGet[dget - 1] / 100000 % 10 > 0)
                {
                    PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "." + (PriceGet[dget - 1] / 100000 % 10) + "M";
                }
                else
                {
                    PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "M";
                }
            }
        }
        // M yield label, with the same tiers and slot 2 of Rek and BlockMax.
        if (mget == 9)
        {
            PriceGetM.text = "max";
            Rek[2].SetActive(true);
            BlockMax[2].SetActive(true);
        }
        else
        {
            if (PriceGet[mget - 1] < 1000)
            {
                PriceGetM.text = "$" + PriceGet[mget - 1];
            }
            if (PriceGet[mget - 1] >= 1000 && PriceGet[mget - 1] < 1000000)
            {
                if (PriceGet[mget - 1] / 100 % 10 > 0)
                {
                    PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "." + (PriceGet[mget - 1] / 100 % 10) + "K";
                }
                else
                {
                    PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "K";
                }
            }
            if (PriceGet[mget - 1] >= 1000000 && PriceGet[mget - 1] < 1000000000)
            {
                if (PriceGet[mget - 1] / 100000 % 10 > 0)
                {
                    PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "." + (PriceGet[mget - 1] / 100000 % 10) + "M";
                }
                else
                {
                    PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "M";
                }
            }
        }
        // The interval cap is pS = 1. Otherwise the next cut costs PriceTime[9 - pS]; for example,
        // pS = 7 reads index 2, 450000, shown as "$450K".
        if (pS == 1)
        {
            PriceTimeP.text = "max";
            Rek[3].SetActive(true);
            BlockMax[3].SetActive(true);
        }
        else
        {
            if (PriceTime[9 - pS] < 1000)
            {
                PriceTimeP.text = "$" + PriceTime[9 - pS];
            }
            if (PriceTime[9 - pS] >= 1000 && PriceTime[9 - pS] < 1000000)
            {
                if (PriceTime[9 - pS] / 100 % 10 > 0)
                {
                    PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "." + (PriceTime[9 - pS] / 100 % 10) + "K";
                }
                else
                {
                    PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "K";
                }
            }
            if (PriceTime[9 - pS] >= 1000000 && PriceTime[9 - pS] < 1000000000)
            {
                if (PriceTime[9 - pS] / 100000 % 10 > 0)
                {
                    PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "." + (PriceTime[9 - pS] / 100000 % 10) + "M";
                }
                else
                {
                    PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "M";
                }
            }
        }
        // D interval label, with slot 4 of Rek and BlockMax at the cap.
        if (dS == 1)
        {
            PriceTimeD.text = "max";
            Rek[4].SetActive(true);
            BlockMax[4].SetActive(true);
        }
        else
        {
            if (PriceTime[9 - dS] < 1000)
            {
                PriceTimeD.text = "$" + PriceTime[9 - dS];
            }
            if (PriceTime[9 - dS] >= 1000 && PriceTime[9 - dS] < 1000000)
            {
                if (PriceTime[9 - dS] / 100 % 10 > 0)
                {
                    PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "." + (PriceTime[9 - dS] / 100 % 10) + "K";
                }
                else
                {
                    PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "K";
                }
            }
            if (PriceTime[9 - dS] >= 1000000 && PriceTime[9 - dS] < 1000000000)
            {
                if (PriceTime[9 - dS] / 100000 % 10 > 0)
                {
                    PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "." + (PriceTime[9 - dS] / 100000 % 10) + "M";
                }
                else
                {
                    PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "M";
                }
            }
        }
        // M interval label, with slot 5 of Rek and BlockMax at the cap.
        if (mS == 1)
        {
            PriceTimeM.text = "max";
            Rek[5].SetActive(true);
            BlockMax[5].SetActive(true);
        }
        else
        {
            if (PriceTime[9 - mS] < 1000)
            {
                PriceTimeM.text = "$" + PriceTime[9 - mS];
            }
            if (PriceTime[9 - mS] >= 1000 && PriceTime[9 - mS] < 1000000)
            {
                if (PriceTime[9 - mS] / 100 % 10 > 0)
                {
                    PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "." + (PriceTime[9 - mS] / 100 % 10) + "K";
                }
                else
                {
                    PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "K";
                }
            }
            if (PriceTime[9 - mS] >= 1000000 && PriceTime[9 - mS] < 1000000000)
            {
                if (PriceTime[9 - mS] / 100000 % 10 > 0)
                {
                    PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "." + (PriceTime[9 - mS] / 100000 % 10) + "M";
                }
                else
                {
                    PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "M";
                }
            }
        }
        // Shows the pending-creation view again if createGame ran before this instance started and
        // Accept has not been pressed since.
        if (wascreatedcheck == 1)
        {
            wascreated.SetActive(true);
            AcceptBlock.SetActive(true);
        }
    }

    /// <summary>
    /// Runs every frame. It keeps the screen open during tutorial steps 21 and 22, applies the
    /// offline catch-up once, redraws counters and prices, recomputes every affordability overlay,
    /// and checks story progress.
    /// </summary>
    private void Update()
    {
        // While LeftAndRight.TutNow is 21 or 22 the screen is forced open each frame, so Exit's
        // hiding lasts at most one frame during those steps.
        if (LeftAndRight.TutNow == 21)
        {
            MAIN.SetActive(true);
        }
        if (LeftAndRight.TutNow == 22)
        {
            MAIN.SetActive(true);
        }
        // The offline catch-up runs once: after crediting, Save1.paused is set to 3, so later
        // frames skip this block. It is gated on story part 4, the same unlock that starts the
        // coroutines.
        if (Save1.paused == 2 && Story.unlockPart >= 4)
        {
            // Credit is capped at Pelmseh.NowPDMTime * 36 seconds; for example, with NowPDMTime
            // 100 any ts above 3600 is treated as 3600.
            if (ts > Pelmseh.NowPDMTime * 36)
            {
                ts = Pelmseh.NowPDMTime * 36;
            }

            // Gain is yield times elapsed seconds divided by the interval, multiplied first so
            // that integer division loses less. For example, pget 2, ts 10 and pS 4 give 20 / 4 =
            // 5, where 2 * (10 / 4) would give 4.
            P += (pget * ts / pS);
            D += (dget * ts / dS);
            M += (mget * ts / mS);
            Save1.paused = 3;
        }
        // Price labels have only the plain and K tiers and no "$" sign. For example, priceP 1850
        // shows "1.8K" and 2000 shows "2K".
        if (priceP < 1000)
        {
            pricePtext.text = "" + priceP;
        }
        if (priceP >= 1000 && priceP < 1000000)
        {
            if (priceP / 100 % 10 > 0)
            {
                pricePtext.text = "" + priceP / 1000 + "." + (priceP / 100 % 10) + "K";
            }
            else
            {
                pricePtext.text = "" + priceP / 1000 + "K";
            }
        }
        if (priceD < 1000)
        {
            priceDtext.text = "" + priceD;
        }
        if (priceD >= 1000 && priceD < 1000000)
        {
            if (priceD / 100 % 10 > 0)
            {
                priceDtext.text = "" + priceD / 1000 + "." + (priceD / 100 % 10) + "K";
            }
            else
            {
                priceDtext.text = "" + priceD / 1000 + "K";
            }
        }
        if (priceM < 1000)
        {
            priceMtext.text = "" + priceM;
        }
        if (priceM >= 1000 && priceM < 1000000)
        {
            if (priceM / 100 % 10 > 0)
            {
                priceMtext.text = "" + priceM / 1000 + "." + (priceM / 100 % 10) + "K";
            }
            else
            {
                priceMtext.text = "" + priceM / 1000 + "K";
            }
        }
        // Counter labels show the raw number below 1000, then thousands with one truncated
        // decimal; for example, 15300 shows "15.3K".
        if (P < 1000)
        {
            pText.text = "" + P;
        }
        if (P >= 1000 && P < 1000000)
        {
            if (P / 100 % 10 > 0)
            {
                pText.text = "" + P / 1000 + "." + (P / 100 % 10) + "K";
            }
            else
            {
                pText.text = "" + P / 1000 + "K";
            }
        }
        if (P >= 1000000 && P < 1000000000)
        {
            if (P / 100000 % 10 > 0)
            {
                pText.text = "$" + P / 1000000 + "." + (P / 100000 % 10) + "M";
            }
            else
            {
                pText.text = "$" + P / 1000000 + "M";
            }
        }
        if (D < 1000)
        {
            dText.text = "" + D;
        }
        if (D >= 1000 && D < 1000000)
        {
            if (D / 100 % 10 > 0)
            {
                dText.text = "" + D / 1000 + "." + (D / 100 % 10) + "K";
            }
            else
            {
                dText.text = "" + D / 1000 + "K";
            }
        }
        if (D >= 1000000 && D < 1000000000)
        {
            if (D / 100000 % 10 > 0)
            {
                dText.text = "$" + D / 1000000 + "." + (D / 100000 % 10) + "M";
            }
            else
            {
                dText.text = "$" + D / 1000000 + "M";
            }
        }
        if (M < 1000)
        {
            mText.text = "" + M;
        }
        if (M >= 1000 && M < 1000000)
        {
            if (M / 100 % 10 > 0)
            {
                mText.text = "" + M / 1000 + "." + (M / 100 % 10) + "K";
            }
            else
            {
                mText.text = "" + M / 1000 + "K";
            }
        }
        if (M >= 1000000 && M < 1000000000)
        {
            if (M / 100000 % 10 > 0)
            {
                mText.text = "$" + M / 1000000 + "." + (M / 100000 % 10) + "M";
            }
            else
            {
                mText.text = "$" + M / 1000000 + "M";
            }
        }
        // Each overlay hides once its counter covers its price, and an equal value counts as
        // enough.
        if (P >= priceP)
        {
            pBlack.SetActive(false);
        }
        else
        {
            pBlack.SetActive(true);
        }
        if (D >= priceD)
        {
            dBlack.SetActive(false);
        }
        else
        {
            dBlack.SetActive(true);
        }
        if (M >= priceM)
        {
            mBlack.SetActive(false);
        }
        else
        {
            mBlack.SetActive(true);
        }
        // Uses the same three-way test as createGame, so the create button is uncovered exactly
        // when createGame would succeed.
        if (P >= priceP && D >= priceD && M >= priceM)
        {
            crBlack.SetActive(false);
        }
        else
        {
            crBlack.SetActive(true);
        }
        // NoMoney1 slots 0-2 compare Home.score with the next yield step. At level 9 the index is
        // 8 and the price is 0.
        if (Home.score >= PriceGet[pget - 1])
        {
            NoMoney1[0].SetActive(false);
        }
        else
        {
            NoMoney1[0].SetActive(true);
        }
        if (Home.score >= PriceGet[dget - 1])
        {
            NoMoney1[1].SetActive(false);
        }
        else
        {
            NoMoney1[1].SetActive(true);
        }
        if (Home.score >= PriceGet[mget - 1])
        {
            NoMoney1[2].SetActive(false);
        }
        else
        {
            NoMoney1[2].SetActive(true);
        }
        // NoMoney1 slots 3-5 compare Home.score with the next interval step, PriceTime[9 - pS].
        if (Home.score >= PriceTime[9 - pS])
        {
            NoMoney1[3].SetActive(false);
        }
        else
        {
            NoMoney1[3].SetActive(true);
        }
        if (Home.score >= PriceTime[9 - dS])
        {
            NoMoney1[4].SetActive(false);
        }
        else
        {
            NoMoney1[4].SetActive(true);
        }
        if (Home.score >= PriceTime[9 - mS])
        {
            NoMoney1[5].SetActive(false);
        }
        else
        {
            NoMoney1[5].SetActive(true);
        }
        // After three accepted creations the story moves to part 5 and the tutorial to step 24,
        // and the screen closes the same way Exit closes it. The unlockPart < 5 test makes this
        // run only once.
        if (CreationGamePDM >= 3 && Story.unlockPart < 5)
        {
            Story.unlockPart = 5;
            LeftAndRight.TutNow = 24;
            MAIN.SetActive(false);
            shop.SetActive(false);
            sh = 2;
            time.SetActive(false);
            timeIm.GetComponent<Image>().sprite = greyTime;
            getIm.GetComponent<Image>().sprite = whiteGet;
            create.SetActive(false);
            cr = 2;
        }
    }

    /// <summary>
    /// The first call starts the three coroutines and sends the tutorial to step 21, which Update
    /// then uses to keep the screen open. Later calls only show the screen.
    /// </summary>
    public void Open()
    {
        if (checkPDMUnlock == 0)
        {
            StartCoroutine(SecondP());
            StartCoroutine(SecondD());
            StartCoroutine(SecondM());
            checkPDMUnlock = 1;
            LeftAndRight.TutNow = 21;
        }
        MAIN.SetActive(true);
    }
    /// <summary>
    /// Closes the whole screen and every sub-panel, and resets sh and cr to 2 (even) so that the
    /// next OpenShop or OpenCreate opens rather than closes. It also returns the shop to the get
    /// tab.
    /// </summary>
    public void Exit()
    {
        MAIN.SetActive(false);
        shop.SetActive(false);
        sh = 2;
        time.SetActive(false);
        timeIm.GetComponent<Image>().sprite = greyTime;
        getIm.GetComponent<Image>().sprite = whiteGet;
        create.SetActive(false);
        cr = 2;
    }

    /// <summary>
    /// Pays for one creation only if all three counters cover their prices; if any one falls short,
    /// nothing changes. On success the counters drop, Profit is refreshed with the payout Accept
    /// will grant, and the pending state is raised.
    /// </summary>
    public void createGame()
    {
        if (P >= priceP && D >= priceD && M >= priceM)
        {
            // The counters are reduced first, but Profit reads only the prices, so this order does
            // not change the shown payout.
            P -= priceP;
            D -= priceD;
            M -= priceM;
            if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000)
            {
                Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100);
            }
            if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 >= 1000 && (priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000000)
            {
                if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100 % 10 > 0)
                {
                    Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000) + "." + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100 % 10) + "K";
                }
                else
                {
                    Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000) + "K";
                }
            }
            if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 >= 1000000 && (priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 < 1000000000)
            {
                if ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100000 % 10 > 0)
                {
                    Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000000) + "." + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 100000 % 10) + "M";
                }
                else
                {
                    Profit.text = "$" + ((priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100 / 1000000) + "M";
                }
            }
            // The panel and its blocker stay up until Accept hides them. Setting wascreatedcheck
            // lets Start show them again for a new instance.
            wascreated.SetActive(true);
            AcceptBlock.SetActive(true);
            wascreatedcheck = 1;
        }
    }
    /// <summary>
    /// With DonateCheck set, the 15% cut applies at once. Otherwise it waits for a finished
    /// rewarded ad (reward = 7). The cast truncates. Example: 2000 * 0.85 = 1700, and 999 * 0.85 =
    /// 849.15, which becomes 849. The cut can be repeated with no limit.
    /// </summary>
    public void Minus5P()
    {
        reward = 7;
        if (Donate.DonateCheck == 1)
        {
            priceP = (int)(priceP * 0.85f);
        }
        else
        {
            // If no ad is ready, nothing happens, and reward keeps the new code until the next
            // button press.
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    /// <summary>
    /// Same as Minus5P but for priceD, with reward code 8 for the ad callback.
    /// </summary>
    public void Minus5D()
    {
        reward = 8;
        if (Donate.DonateCheck == 1)
        {
            priceD = (int)(priceD * 0.85f);
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    /// <summary>
    /// Same as Minus5P but for priceM, with reward code 9 for the ad callback.
    /// </summary>
    public void Minus5M()
    {
        reward = 9;
        if (Donate.DonateCheck == 1)
        {
            priceM = (int)(priceM * 0.85f);
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Cashes in the pending creation: Home.score gains the Profit formula, and then fresh prices
    /// are rolled. The payout must be taken before the reroll because it reads the current prices.
    /// Random.Range with int arguments excludes the upper bound, so each price lands in 500..2499.
    /// </summary>
    public void Accept()
    {
        Home.score += (priceM + priceD + priceP) * 222 * (100 + Pelmseh.NowProcentPDM) / 100;
        priceP = Random.Range(500, 2500);
        priceM = Random.Range(500, 2500);
        priceD = Random.Range(500, 2500);
        wascreated.SetActive(false);
        AcceptBlock.SetActive(false);
        wascreatedcheck = 0;
        // Counted only up to 5; Update needs it to reach 3.
        if (CreationGamePDM < 5)
        {
            CreationGamePDM++;
        }
    }

    /// <summary>
    /// Manual top-up by one yield step. It is skipped when the result would reach 1000000, so P
    /// 999998 with pget 3 stays at 999998 instead of filling to the limit.
    /// </summary>
    public void GetP()
    {
        if (P + pget < 1000000)
        {
            P += pget;
        }
    }

    /// <summary>
    /// Same capped top-up as GetP, for D with dget.
    /// </summary>
    public void GetD()
    {
        if (D + dget < 1000000)
        {
            D += dget;
        }
    }
    /// <summary>
    /// Same capped top-up as GetP, for M with mget.
    /// </summary>
    public void GetM()
    {
        if (M + mget < 1000000)
        {
            M += mget;
        }
    }
    

    /// <summary>
    /// Buys one second off P's interval with Home.score, only while pS is above 1. The price is
    /// read before pS changes, so pS 9 costs PriceTime[0] = 150000, and the label then shows the
    /// next step, PriceTime[1] = 300000 ("$300K").
    /// </summary>
    public void BuyPtime()
    {
        if (Home.score >= PriceTime[9 - pS] && pS > 1)
        {
            Home.score -= PriceTime[9 - pS];
            pS--;
            // Zeroing the countdown makes the next coroutine tick pay out and restart the
            // countdown at the new, shorter interval.
            pSone = 0;
            if (pS == 1)
            {
                PriceTimeP.text = "max";
                Rek[3].SetActive(true);
                BlockMax[3].SetActive(true);
            }
            else
            {
                if (PriceTime[9 - pS] < 1000)
                {
                    PriceTimeP.text = "$" + PriceTime[9 - pS];
                }
                if (PriceTime[9 - pS] >= 1000 && PriceTime[9 - pS] < 1000000)
                {
                    if (PriceTime[9 - pS] / 100 % 10 > 0)
                    {
                        PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "." + (PriceTime[9 - pS] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "K";
                    }
                }
                if (PriceTime[9 - pS] >= 1000000 && PriceTime[9 - pS] < 1000000000)
                {
                    if (PriceTime[9 - pS] / 100000 % 10 > 0)
                    {
                        PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "." + (PriceTime[9 - pS] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "M";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same purchase for D's interval; slot 4 overlays turn on when dS reaches 1.
    /// </summary>
    public void BuyDtime()
    {
        if (Home.score >= PriceTime[9 - dS] && dS > 1)
        {
            Home.score -= PriceTime[9 - dS];
            dS--;
            // Same countdown reset as for P, so the shorter D interval starts at the next tick.
            dSone = 0;
            if (dS == 1)
            {
                PriceTimeD.text = "max";
                Rek[4].SetActive(true);
                BlockMax[4].SetActive(true);
            }
            else
            {
                if (PriceTime[9 - dS] < 1000)
                {
                    PriceTimeD.text = "$" + PriceTime[9 - dS];
                }
                if (PriceTime[9 - dS] >= 1000 && PriceTime[9 - dS] < 1000000)
                {
                    if (PriceTime[9 - dS] / 100 % 10 > 0)
                    {
                        PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "." + (PriceTime[9 - dS] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "K";
                    }
                }
                if (PriceTime[9 - dS] >= 1000000 && PriceTime[9 - dS] < 1000000000)
                {
                    if (PriceTime[9 - dS] / 100000 % 10 > 0)
                    {
                        PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "." + (PriceTime[9 - dS] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "M";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same purchase for M's interval; slot 5 overlays turn on when mS reaches 1.
    /// </summary>
    public void BuyMtime()
    {
        if (Home.score >= PriceTime[9 - mS] && mS > 1)
        {
            Home.score -= PriceTime[9 - mS];
            mS--;
            mSone = 0;
            if (mS == 1)
            {
                PriceTimeM.text = "max";
                Rek[5].SetActive(true);
                BlockMax[5].SetActive(true);
            }
            else
            {
                if (PriceTime[9 - mS] < 1000)
                {
                    PriceTimeM.text = "$" + PriceTime[9 - mS];
                }
                if (PriceTime[9 - mS] >= 1000 && PriceTime[9 - mS] < 1000000)
                {
                    if (PriceTime[9 - mS] / 100 % 10 > 0)
                    {
                        PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "." + (PriceTime[9 - mS] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "K";
                    }
                }
                if (PriceTime[9 - mS] >= 1000000 && PriceTime[9 - mS] < 1000000000)
                {
                    if (PriceTime[9 - mS] / 100000 % 10 > 0)
                    {
                        PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "." + (PriceTime[9 - mS] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "M";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Rewarded version of the interval upgrade. With DonateCheck set it applies at once. Otherwise
    /// it applies in HandleShowResult under reward = 4. reward is set before the branch, so the
    /// callback knows which upgrade the ad was for.
    /// </summary>
    public void BuyPtimeR()
    {
        reward = 4;
        if (Donate.DonateCheck == 1)
        {
            if (pS > 1)
            {
                pS--;
                pSone = 0;
                if (pS == 1)
                {
                    PriceTimeP.text = "max";
                    Rek[3].SetActive(true);
                    BlockMax[3].SetActive(true);
                }
                else
                {
                    if (PriceTime[9 - pS] < 1000)
                    {
                        PriceTimeP.text = "$" + PriceTime[9 - pS];
                    }
                    if (PriceTime[9 - pS] >= 1000 && PriceTime[9 - pS] < 1000000)
                    {
                        if (PriceTime[9 - pS] / 100 % 10 > 0)
                        {
                            PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "." + (PriceTime[9 - pS] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "K";
                        }
                    }
                    if (PriceTime[9 - pS] >= 1000000 && PriceTime[9 - pS] < 1000000000)
                    {
                        if (PriceTime[9 - pS] / 100000 % 10 > 0)
                        {
                            PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "." + (PriceTime[9 - pS] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Rewarded D interval cut with reward code 5. With DonateCheck set it applies at once;
    /// otherwise HandleShowResult applies it after a finished ad.
    /// </summary>
    public void BuyDtimeR()
    {
        reward = 5;
        if (Donate.DonateCheck == 1)
        {
            if (dS > 1)
            {
                dS--;
                dSone = 0;
                if (dS == 1)
                {
                    PriceTimeD.text = "max";
                    Rek[4].SetActive(true);
                    BlockMax[4].SetActive(true);
                }
                else
                {
                    if (PriceTime[9 - dS] < 1000)
                    {
                        PriceTimeD.text = "$" + PriceTime[9 - dS];
                    }
                    if (PriceTime[9 - dS] >= 1000 && PriceTime[9 - dS] < 1000000)
                    {
                        if (PriceTime[9 - dS] / 100 % 10 > 0)
                        {
                            PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "." + (PriceTime[9 - dS] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "K";
                        }
                    }
                    if (PriceTime[9 - dS] >= 1000000 && PriceTime[9 - dS] < 1000000000)
                    {
                        if (PriceTime[9 - dS] / 100000 % 10 > 0)
                        {
                            PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "." + (PriceTime[9 - dS] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Rewarded M interval cut with reward code 6, handled like BuyDtimeR.
    /// </summary>
    public void BuyMtimeR()
    {
        reward = 6;
        if (Donate.DonateCheck == 1)
        {
            if (mS > 1)
            {
                mS--;
                mSone = 0;
                if (mS == 1)
                {
                    PriceTimeM.text = "max";
                    Rek[5].SetActive(true);
                    BlockMax[5].SetActive(true);
                }
                else
                {
                    if (PriceTime[9 - mS] < 1000)
                    {
                        PriceTimeM.text = "$" + PriceTime[9 - mS];
                    }
                    if (PriceTime[9 - mS] >= 1000 && PriceTime[9 - mS] < 1000000)
                    {
                        if (PriceTime[9 - mS] / 100 % 10 > 0)
                        {
                            PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "." + (PriceTime[9 - mS] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "K";
                        }
                    }
                    if (PriceTime[9 - mS] >= 1000000 && PriceTime[9 - mS] < 1000000000)
                    {
                        if (PriceTime[9 - mS] / 100000 % 10 > 0)
                        {
                            PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "." + (PriceTime[9 - mS] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Rewarded version of the yield upgrade (reward = 1). The pget &lt; 9 check here and in the
    /// callback keeps pget at 9 or below, so pget - 1 stays inside PriceGet.
    /// </summary>
    public void BuyPgetR()
    {
        reward = 1;
        if (Donate.DonateCheck == 1)
        {
            if (pget < 9)
            {
                pget++;
                if (pget == 9)
                {
                    PriceGetP.text = "max";
                    Rek[0].SetActive(true);
                    BlockMax[0].SetActive(true);
                }
                else
                {
                    if (PriceGet[pget - 1] < 1000)
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1];
                    }
                    if (PriceGet[pget - 1] >= 1000 && PriceGet[pget - 1] < 1000000)
                    {
                        if (PriceGet[pget - 1] / 100 % 10 > 0)
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "." + (PriceGet[pget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[pget - 1] >= 1000000 && PriceGet[pget - 1] < 1000000000)
                    {
                        if (PriceGet[pget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "." + (PriceGet[pget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Rewarded D yield level with reward code 2. The dget &lt; 9 guard here and in the callback
    /// keeps dget - 1 inside PriceGet.
    /// </summary>
    public void BuyDgetR()
    {
        reward = 2;
        if (Donate.DonateCheck == 1)
        {
            if (dget < 9)
            {
                dget++;
                if (dget == 9)
                {
                    PriceGetD.text = "max";
                    Rek[1].SetActive(true);
                    BlockMax[1].SetActive(true);
                }
                else
                {
                    if (PriceGet[dget - 1] < 1000)
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1];
                    }
                    if (PriceGet[dget - 1] >= 1000 && PriceGet[dget - 1] < 1000000)
                    {
                        if (PriceGet[dget - 1] / 100 % 10 > 0)
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "." + (PriceGet[dget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[dget - 1] >= 1000000 && PriceGet[dget - 1] < 1000000000)
                    {
                        if (PriceGet[dget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "." + (PriceGet[dget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Rewarded M yield level with reward code 3, guarded by mget &lt; 9 in the same way.
    /// </summary>
    public void BuyMgetR()
    {
        reward = 3;
        if (Donate.DonateCheck == 1)
        {
            if (mget < 9)
            {
                mget++;
                if (mget == 9)
                {
                    PriceGetM.text = "max";
                    Rek[2].SetActive(true);
                    BlockMax[2].SetActive(true);
                }
                else
                {
                    if (PriceGet[mget - 1] < 1000)
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1];
                    }
                    if (PriceGet[mget - 1] >= 1000 && PriceGet[mget - 1] < 1000000)
                    {
                        if (PriceGet[mget - 1] / 100 % 10 > 0)
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "." + (PriceGet[mget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[mget - 1] >= 1000000 && PriceGet[mget - 1] < 1000000000)
                    {
                        if (PriceGet[mget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "." + (PriceGet[mget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
        }
        else
        {
            if (Advertisement.IsReady("rewardedVideo"))
            {
                ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }

    /// <summary>
    /// Buys one yield level with Home.score while pget is below 9. For example, pget 1 costs
    /// 200000, after which the label shows PriceGet[1] = 400000 ("$400K"). Reaching 9 after paying
    /// PriceGet[7] = 2000000 switches the label to "max".
    /// </summary>
    public void BuyPget()
    {
        if (Home.score >= PriceGet[pget - 1] && pget < 9)
        {
            Home.score -= PriceGet[pget - 1];
            pget++;
            // Past this point pget is the new level, so the label shows the cost of the next step,
            // not of the one just bought.
            if (pget == 9)
            {
                PriceGetP.text = "max";
                Rek[0].SetActive(true);
                BlockMax[0].SetActive(true);
            }
            else
            {
                if (PriceGet[pget - 1] < 1000)
                {
                    PriceGetP.text = "$" + PriceGet[pget - 1];
                }
                if (PriceGet[pget - 1] >= 1000 && PriceGet[pget - 1] < 1000000)
                {
                    if (PriceGet[pget - 1] / 100 % 10 > 0)
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "." + (PriceGet[pget - 1] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "K";
                    }
                }
                if (PriceGet[pget - 1] >= 1000000 && PriceGet[pget - 1] < 1000000000)
                {
                    if (PriceGet[pget - 1] / 100000 % 10 > 0)
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "." + (PriceGet[pget - 1] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "M";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same purchase for D's yield level, with slot 1 overlays at max.
    /// </summary>
    public void BuyDget()
    {
        if (Home.score >= PriceGet[dget - 1] && dget < 9)
        {
            Home.score -= PriceGet[dget - 1];
            dget++;
            if (dget == 9)
            {
                PriceGetD.text = "max";
                Rek[1].SetActive(true);
                BlockMax[1].SetActive(true);
            }
            else
            {
                if (PriceGet[dget - 1] < 1000)
                {
                    PriceGetD.text = "$" + PriceGet[dget - 1];
                }
                if (PriceGet[dget - 1] >= 1000 && PriceGet[dget - 1] < 1000000)
                {
                    if (PriceGet[dget - 1] / 100 % 10 > 0)
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "." + (PriceGet[dget - 1] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "K";
                    }
                }
                if (PriceGet[dget - 1] >= 1000000 && PriceGet[dget - 1] < 1000000000)
                {
                    if (PriceGet[dget - 1] / 100000 % 10 > 0)
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "." + (PriceGet[dget - 1] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "M";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Same purchase for M's yield level, with slot 2 overlays at max.
    /// </summary>
    public void BuyMget()
    {
        if (Home.score >= PriceGet[mget - 1] && mget < 9)
        {
            Home.score -= PriceGet[mget - 1];
            mget++;
            if (mget == 9)
            {
                PriceGetM.text = "max";
                Rek[2].SetActive(true);
                BlockMax[2].SetActive(true);
            }
            else
            {
                if (PriceGet[mget - 1] < 1000)
                {
                    PriceGetM.text = "$" + PriceGet[mget - 1];
                }
                if (PriceGet[mget - 1] >= 1000 && PriceGet[mget - 1] < 1000000)
                {
                    if (PriceGet[mget - 1] / 100 % 10 > 0)
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "." + (PriceGet[mget - 1] / 100 % 10) + "K";
                    }
                    else
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "K";
                    }
                }
                if (PriceGet[mget - 1] >= 1000000 && PriceGet[mget - 1] < 1000000000)
                {
                    if (PriceGet[mget - 1] / 100000 % 10 > 0)
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "." + (PriceGet[mget - 1] / 100000 % 10) + "M";
                    }
                    else
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "M";
                    }
                }
            }
        }
    }
    /// <summary>
    /// Toggles the shop by the parity of sh. Opening closes the create panel and marks it closed
    /// with cr = 2. Closing also hides the time tab and resets the tab images, so the shop reopens
    /// on the get tab.
    /// </summary>
    public void OpenShop()
    {
        
        if (sh % 2 == 0)
        {
            shop.SetActive(true);
            sh++;
            create.SetActive(false);
            cr = 2;
        }
        else
        {
            shop.SetActive(false);
            sh++;
            time.SetActive(false);
            timeIm.GetComponent<Image>().sprite = greyTime;
            getIm.GetComponent<Image>().sprite = whiteGet;
        }
    }
    /// <summary>
    /// Toggles the create panel by the parity of cr. Opening closes the shop and its time tab and
    /// writes sh = 2, so the next OpenShop press opens the shop.
    /// </summary>
    public void OpenCreate()
    {
        
        if (cr % 2 == 0)
        {
            create.SetActive(true);
            cr++;
            shop.SetActive(false);
            time.SetActive(false);
            timeIm.GetComponent<Image>().sprite = greyTime;
            getIm.GetComponent<Image>().sprite = whiteGet;
            sh = 2;
        }
        else
        {
            create.SetActive(false);
            cr++;
        }
    }
    /// <summary>
    /// Switches the shop to the get tab by hiding the time panel and setting the sprites to grey
    /// time and white get.
    /// </summary>
    public void OpenGet()
    {
        time.SetActive(false);
        timeIm.GetComponent<Image>().sprite = greyTime;
        getIm.GetComponent<Image>().sprite = whiteGet;
    }
    /// <summary>
    /// Switches the shop to the time tab, the reverse of OpenGet.
    /// </summary>
    public void OpenTime()
    {
        time.SetActive(true);
        timeIm.GetComponent<Image>().sprite = whiteTime;
        getIm.GetComponent<Image>().sprite = greyGet;
    }

    /// <summary>
    /// One-second loop that drives P. Trace with pS 3 and a starting pSone of 3: the label shows 3,
    /// 2 and 1, then pSone reaches 0, is reloaded to 3 and P gains pget, so one gain lands every pS
    /// seconds. The loop has no exit and ends only when Unity stops the coroutine along with the
    /// component or its GameObject.
    /// </summary>
    IEnumerator SecondP()
    {
        while (true)
        {
            if (pSone == 0)
            { 
                pSone = pS;
                // The cap skips the whole gain rather than filling P up to the limit.
                if (P + pget < 1000000)
                {
                    P += pget;
                }
            }
            psText.text = (pSone) + "s";
            pSone--;
            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Same loop for D, using dS and dget and shown on dsText.
    /// </summary>
    IEnumerator SecondD()
    {
        while (true)
        {
            if (dSone == 0)
            {
                dSone = dS;
                if (D + dget < 1000000)
                {
                    D += dget;
                }
            }
            dsText.text = (dSone) + "s";
            dSone--;
            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Same loop for M, using mS and mget and shown on msText.
    /// </summary>
    IEnumerator SecondM()
    {
        while (true)
        {
            if (mSone == 0)
            {
                mSone = mS;
                if (M + mget < 1000000)
                {
                    M += mget;
                }
            }
            msText.text = (mSone) + "s";
            mSone--;
            yield return new WaitForSeconds(1f);
        }
    }
    /// <summary>
    /// Unity Ads result callback. Only a Finished result grants the reward, so skipped or failed
    /// ads grant nothing. Exactly one branch matches, chosen by reward, and the level checks stop
    /// upgrades past max.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            if (reward == 1 && pget < 9)
            {
                pget++;
                if (pget == 9)
                {
                    PriceGetP.text = "max";
                    Rek[0].SetActive(true);
                    BlockMax[0].SetActive(true);
                }
                else
                {
                    if (PriceGet[pget - 1] < 1000)
                    {
                        PriceGetP.text = "$" + PriceGet[pget - 1];
                    }
                    if (PriceGet[pget - 1] >= 1000 && PriceGet[pget - 1] < 1000000)
                    {
                        if (PriceGet[pget - 1] / 100 % 10 > 0)
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "." + (PriceGet[pget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[pget - 1] >= 1000000 && PriceGet[pget - 1] < 1000000000)
                    {
                        if (PriceGet[pget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "." + (PriceGet[pget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetP.text = "$" + PriceGet[pget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
            // Code 2 raises D's yield, with slot 1 overlays at max, under the same level guard.
            if (reward == 2 && dget < 9)
            {
                dget++;
                if (dget == 9)
                {
                    PriceGetD.text = "max";
                    Rek[1].SetActive(true);
                    BlockMax[1].SetActive(true);
                }
                else
                {
                    if (PriceGet[dget - 1] < 1000)
                    {
                        PriceGetD.text = "$" + PriceGet[dget - 1];
                    }
                    if (PriceGet[dget - 1] >= 1000 && PriceGet[dget - 1] < 1000000)
                    {
                        if (PriceGet[dget - 1] / 100 % 10 > 0)
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "." + (PriceGet[dget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[dget - 1] >= 1000000 && PriceGet[dget - 1] < 1000000000)
                    {
                        if (PriceGet[dget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "." + (PriceGet[dget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetD.text = "$" + PriceGet[dget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
            // Code 3 raises M's yield, with slot 2 overlays at max.
            if (reward == 3 && mget < 9)
            {
                mget++;
                if (mget == 9)
                {
                    PriceGetM.text = "max";
                    Rek[2].SetActive(true);
                    BlockMax[2].SetActive(true);
                }
                else
                {
                    if (PriceGet[mget - 1] < 1000)
                    {
                        PriceGetM.text = "$" + PriceGet[mget - 1];
                    }
                    if (PriceGet[mget - 1] >= 1000 && PriceGet[mget - 1] < 1000000)
                    {
                        if (PriceGet[mget - 1] / 100 % 10 > 0)
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "." + (PriceGet[mget - 1] / 100 % 10) + "K";
                        }
                        else
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000 + "K";
                        }
                    }
                    if (PriceGet[mget - 1] >= 1000000 && PriceGet[mget - 1] < 1000000000)
                    {
                        if (PriceGet[mget - 1] / 100000 % 10 > 0)
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "." + (PriceGet[mget - 1] / 100000 % 10) + "M";
                        }
                        else
                        {
                            PriceGetM.text = "$" + PriceGet[mget - 1] / 1000000 + "M";
                        }
                    }
                }
            }
            // Codes 4-6 cut an interval and zero its countdown, like BuyPtime, so the shorter
            // interval takes effect at the next tick. The pS > 1 guard makes an ad finished at max
            // grant nothing.
            if (reward == 4)
            {
                if (pS > 1)
                {
                    pS--;
                    pSone = 0;
                    if (pS == 1)
                    {
                        PriceTimeP.text = "max";
                        Rek[3].SetActive(true);
                        BlockMax[3].SetActive(true);
                    }
                    else
                    {
                        if (PriceTime[9 - pS] < 1000)
                        {
                            PriceTimeP.text = "$" + PriceTime[9 - pS];
                        }
                        if (PriceTime[9 - pS] >= 1000 && PriceTime[9 - pS] < 1000000)
                        {
                            if (PriceTime[9 - pS] / 100 % 10 > 0)
                            {
                                PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "." + (PriceTime[9 - pS] / 100 % 10) + "K";
                            }
                            else
                            {
                                PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000 + "K";
                            }
                        }
                        if (PriceTime[9 - pS] >= 1000000 && PriceTime[9 - pS] < 1000000000)
                        {
                            if (PriceTime[9 - pS] / 100000 % 10 > 0)
                            {
                                PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "." + (PriceTime[9 - pS] / 100000 % 10) + "M";
                            }
                            else
                            {
                                PriceTimeP.text = "$" + PriceTime[9 - pS] / 1000000 + "M";
                            }
                        }
                    }
                }
            }
            if (reward == 5)
            {
                if (dS > 1)
                {
                    dS--;
                    dSone = 0;
                    if (dS == 1)
                    {
                        PriceTimeD.text = "max";
                        Rek[4].SetActive(true);
                        BlockMax[4].SetActive(true);
                    }
                    else
                    {
                        if (PriceTime[9 - dS] < 1000)
                        {
                            PriceTimeD.text = "$" + PriceTime[9 - dS];
                        }
                        if (PriceTime[9 - dS] >= 1000 && PriceTime[9 - dS] < 1000000)
                        {
                            if (PriceTime[9 - dS] / 100 % 10 > 0)
                            {
                                PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "." + (PriceTime[9 - dS] / 100 % 10) + "K";
                            }
                            else
                            {
                                PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000 + "K";
                            }
                        }
                        if (PriceTime[9 - dS] >= 1000000 && PriceTime[9 - dS] < 1000000000)
                        {
                            if (PriceTime[9 - dS] / 100000 % 10 > 0)
                            {
                                PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "." + (PriceTime[9 - dS] / 100000 % 10) + "M";
                            }
                            else
                            {
                                PriceTimeD.text = "$" + PriceTime[9 - dS] / 1000000 + "M";
                            }
                        }
                    }
                }
            }
            if (reward == 6)
            {
                if (mS > 1)
                {
                    mS--;
                    mSone = 0;
                    if (mS == 1)
                    {
                        PriceTimeM.text = "max";
                        Rek[5].SetActive(true);
                        BlockMax[5].SetActive(true);
                    }
                    else
                    {
                        if (PriceTime[9 - mS] < 1000)
                        {
                            PriceTimeM.text = "$" + PriceTime[9 - mS];
                        }
                        if (PriceTime[9 - mS] >= 1000 && PriceTime[9 - mS] < 1000000)
                        {
                            if (PriceTime[9 - mS] / 100 % 10 > 0)
                            {
                                PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "." + (PriceTime[9 - mS] / 100 % 10) + "K";
                            }
                            else
                            {
                                PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000 + "K";
                            }
                        }
                        if (PriceTime[9 - mS] >= 1000000 && PriceTime[9 - mS] < 1000000000)
                        {
                            if (PriceTime[9 - mS] / 100000 % 10 > 0)
                            {
                                PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "." + (PriceTime[9 - mS] / 100000 % 10) + "M";
                            }
                            else
                            {
                                PriceTimeM.text = "$" + PriceTime[9 - mS] / 1000000 + "M";
                            }
                        }
                    }
                }
            }
            // Codes 7-9 cut a price with the same truncation as Minus5P; for example, 1500 becomes
            // 1275.
            if (reward == 7)
            {
                priceP = (int)(priceP * 0.85f);
            }
            if (reward == 8)
            {
                priceD = (int)(priceD * 0.85f);
            }
            if (reward == 9)
            {
                priceM = (int)(priceM * 0.85f);
            }
        }
    }
}
