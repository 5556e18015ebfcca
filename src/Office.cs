/*
 * Runs the office screen. Up to five floors each pay profit × multiplier into Home.score once per
 * countdown cycle, and the player spends that score on floor unlocks, level upgrades, shorter
 * cycles, workers and percentage upgrades. One coroutine per floor counts its cycle down and pays
 * out. Every frame, Update rebuilds the multipliers and price reductions, refreshes each label and
 * cover, pays the ts lump once and steps the tutorial. Button handlers act on the floor held in
 * off, and each shop's open method sets the price that its buy methods and Update then read. The
 * free variants either grant at once when Donate.DonateCheck is 1 or show a rewarded ad, whose
 * callback grants according to the reward code.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine; 
using UnityEngine.UI;
using TMPro;
using System;
using UnityEngine.Advertisements;

/// <summary>
/// Unity calls Start once and Update every frame. The public parameterless methods are the entry
/// points for the UI. Game progress is kept in the public static fields, so it does not belong to
/// any one instance of this component.
/// </summary>
public class Office : MonoBehaviour
{
    //----------------------------------Floors--------------------------------------    
    public string storeID = "YOUR_GAME_ID";
    /// <summary>
    /// Update pays this out once as a lump. It is first capped at Pelmseh.NowCompTime * 36, then
    /// divided by each floor's cycle length to count how many whole cycles to pay.
    /// </summary>
    public static long ts;
    /// <summary>
    /// Cycle length in seconds for each floor, with index 0 for the first floor. The time shops
    /// lower these to at least 1, 10, 30, 60 and 120. Update divides by every entry it uses, so
    /// each must be nonzero when that payout runs. Inside this class the name Time means this array
    /// and hides UnityEngine.Time, so the engine clock has to be written out in full.
    /// </summary>
    public static int[] Time = new int[5];  
    /// <summary>
    /// Countdown digits for floor 1, lowest first: seconds units, seconds tens, minutes units,
    /// minutes tens, hours units, hours tens. The label prints them in reverse order.
    /// </summary>
    private int[] TimeForText1 = new int[6]; 
    /// <summary>
    /// This array and the next three hold the same six digits for floors 2 to 5.
    /// </summary>
    private int[] TimeForText2 = new int[6];
    private int[] TimeForText3 = new int[6];
    private int[] TimeForText4 = new int[6];
    private int[] TimeForText5 = new int[6];
    /// <summary>
    /// Scratch copy of TimeForSec1. The formatting loop divides it down to nothing, which leaves
    /// the real countdown untouched.
    /// </summary>
    private int TimeForLenght1;
    /// <summary>
    /// Seconds left in floor 1's current cycle. When it reaches 0 the coroutine pays out and resets
    /// it to Time[0]. Every purchased cycle cut also resets it to the new length.
    /// </summary>
    private int TimeForSec1;
    /// <summary>
    /// The Lenght and Sec pairs for floors 2 to 5 work the same way, against Time[1] to Time[4].
    /// </summary>
    private int TimeForLenght2;
    private int TimeForSec2;
    private int TimeForLenght3;
    private int TimeForSec3;
    private int TimeForLenght4;
    private int TimeForSec4;
    private int TimeForLenght5;
    private int TimeForSec5;
    public TextMeshProUGUI TimeText1;
    public TextMeshProUGUI TimeText2;
    public TextMeshProUGUI TimeText3;
    public TextMeshProUGUI TimeText4;
    public TextMeshProUGUI TimeText5;
    /// <summary>
    /// Tells HandleShowResult what to grant. 1 is the profit upgrade, 2 the sale upgrade, 3 the
    /// chance upgrade, 4 a worker draw and 5 a one-second cycle cut. Each R button overwrites it,
    /// so the last button pressed decides.
    /// </summary>
    private int reward; 
    /// <summary>
    /// Price factor for floor 1's level upgrade, which costs profit1 × plus1 × xPrice[0]. Update
    /// sets it from lvl1 every frame.
    /// </summary>
    private int plus1;
    private int plus2;
    private int plus3;
    private int plus4;
    private int plus5;
    /// <summary>
    /// Roll from 1 to 99 that picks the grade of a drawn worker.
    /// </summary>
    private int randWorker;
    /// <summary>
    /// Selected slot on the current floor, from 1 to 5, set by Worker1 to Worker5. Its Worker index
    /// is off * 5 - 6 + worker.
    /// </summary>
    private int worker;
    /// <summary>
    /// Open state of the worker info panel. OpenWorkerInfo opens the panel only when this is even,
    /// then sets it to 1. Closing the panel sets it back to 0.
    /// </summary>
    private int inf;
    /// <summary>
    /// Number of empty slots on the current floor, counted again each frame. A value of 0 means all
    /// five slots are filled.
    /// </summary>
    private int checkallWorker; 
    /// <summary>
    /// Current floor, from 1 to 5, set by Grey, Blue, Green, Orange and Pink. Handlers index
    /// per-floor arrays with off - 1, the Worker array with off * 5, and UnlockFloor with off - 2.
    /// </summary>
    private int off = 1;
    /// <summary>
    /// Roll from 1 to 99. When it is at or below the floor's UpgradesChance, a level upgrade counts
    /// twice.
    /// </summary>
    private int chan; 
    /// <summary>
    /// Shown over a floor's upgrade button once that floor's level reaches 49.
    /// </summary>
    public GameObject[] BlockMaxUpgradeMain = new GameObject[5];
    /// <summary>
    /// Cover over each floor's level upgrade button. Update hides it while the score covers the
    /// current price.
    /// </summary>
    public GameObject[] BlockUpgrade =  new GameObject[5]; 
    /// <summary>
    /// Per-floor labels for the displayed level, the effective profit per cycle and the next level
    /// price, all rewritten every frame.
    /// </summary>
    public TextMeshProUGUI lvlText1;
    public TextMeshProUGUI ProfitText1; 
    public TextMeshProUGUI PriceText1;
    public TextMeshProUGUI lvlText2;
    public TextMeshProUGUI ProfitText2; 
    public TextMeshProUGUI PriceText2;
    public TextMeshProUGUI lvlText3;
    public TextMeshProUGUI ProfitText3; 
    public TextMeshProUGUI PriceText3;
    public TextMeshProUGUI lvlText4;
    public TextMeshProUGUI ProfitText4; 
    public TextMeshProUGUI PriceText4;
    public TextMeshProUGUI lvlText5;
    public TextMeshProUGUI ProfitText5; 
    public TextMeshProUGUI PriceText5;  
    
    /// <summary>
    /// Zero-based level of each floor, from 0 to 49. The labels show lvl + 1, so the top level
    /// appears as 50.
    /// </summary>
    public static int lvl1;
    public static int lvl2;
    public static int lvl3;
    public static int lvl4;
    public static int lvl5;
    /// <summary>
    /// Base payout per cycle for each floor, before the xProfit multiplier is applied. Level
    /// upgrades raise it in fixed steps.
    /// </summary>
    public static long profit1;
    public static long profit2;
    public static long profit3;
    public static long profit4;
    public static long profit5;
    
    /// <summary>
    /// Shown together with RTime once the current floor's cycle is at its minimum. The price label
    /// then reads max.
    /// </summary>
    public GameObject BlockMaxTime;
    public GameObject RTime;
    /// <summary>
    /// Floor pickers for the time shop, the worker shop and the upgrades shop, in that order. Each
    /// shop's open method closes its own picker.
    /// </summary>
    public GameObject chooseflor; 
    public GameObject chooseflor1; 
    public GameObject chooseflor2; 
    public GameObject timeshop; 
    public GameObject blockTimePrice;
    public GameObject workershop; 
    public GameObject blockWorkerPrice;
    /// <summary>
    /// Sprites for the floor currently shown in the time shop and in the worker shop.
    /// </summary>
    public Image Now; 
    public Image WorkerNow;
    /// <summary>
    /// Indexed by off - 1, as are NowWorkerSprites, BlockSellSprite and SellWorkerBlockSprite.
    /// </summary>
    public Sprite[] NowSprites = new Sprite[5];
    public Sprite[] NowWorkerSprites = new Sprite[5];
    public Image InfoWorker;
    public Image ColourWorker;
    public Image SellWorkerBlockIm;
    public Image OpenCaseWorkerIm;
    /// <summary>
    /// Price labels for the time, worker and sell panels. They use the same plain, K and M format
    /// as Update.
    /// </summary>
    public TextMeshProUGUI PriceTimeText; 
    public TextMeshProUGUI NowTime; 
    public TextMeshProUGUI PriceWorkerText;
    public TextMeshProUGUI PriceSellText;
    public TextMeshProUGUI UpgradesProfitNow; 
    public TextMeshProUGUI UpgradesSaleNow; 
    public TextMeshProUGUI UpgradesChanceNow;
    public TextMeshProUGUI PriceUpgrades1Text;
    public TextMeshProUGUI PriceUpgrades2Text;
    public TextMeshProUGUI PriceUpgrades3Text;
    /// <summary>
    /// Price of a one-second cycle cut on the current floor, set by OpenTimeShop. It becomes 0 at
    /// the minimum cycle, and then Update's score check hides the price cover.
    /// </summary>
    private long PriceTime;
    /// <summary>
    /// Price of a worker draw on the current floor, set by OpenWorkerShop. It starts at 100K and
    /// rises by 50K per floor to 300K. Sell prices are derived from it.
    /// </summary>
    private long PriceWorker;
    /// <summary>
    /// Sell value of the selected worker. OpenWorkerInfo sets it from PriceWorker and the worker's
    /// grade, and SellWorker pays it out.
    /// </summary>
    private long PriceSell;
    /// <summary>
    /// A single price shared by the three percentage upgrades on the current floor.
    /// OpenUpgradesShop sets it to 50K, 500K, 2M, 4M or 5M. Until then it is 0.
    /// </summary>
    private long PriceUpgrades;
    /// <summary>
    /// Worker info panel. The sell buttons for the selected slot are reached through this panel.
    /// </summary>
    public GameObject infoWorkerPan;
    /// <summary>
    /// Its sprite follows the current floor. Update shows it only when the floor has no empty slot
    /// left.
    /// </summary>
    public GameObject SellWorkerBlock;
    public GameObject AcceptWorker;
    public GameObject CaseWorker;
    public GameObject OpenCaseWorker;
    public GameObject BlockForAccept;
    public GameObject UpgradesShopPan;
    /// <summary>
    /// Payout multiplier for each floor: 1 plus the floor's worker bonuses plus UpgradesProfit /
    /// 100. Update rebuilds it every frame.
    /// </summary>
    private float[] xProfit = new float[5];
    /// <summary>
    /// Level price multiplier for each floor, 1 - UpgradesSale / 100. With the sale cap of 50, it
    /// ranges from 1 down to 0.5.
    /// </summary>
    private float[] xPrice = new float[5];
    /// <summary>
    /// The five slot images for the floor currently shown.
    /// </summary>
    public Image[] WorkerIm = new Image[5];
    /// <summary>
    /// Entries 0 to 4 are the empty-slot images for floors 1 to 5. Entries 5 to 8 are the images
    /// for worker grades 1 to 4.
    /// </summary>
    public Sprite[] WorkerSprite = new Sprite[9]; 
    /// <summary>
    /// Grade of each of the 25 worker slots, five per floor: floor n uses indices 5n - 5 to 5n - 1.
    /// A value of 0 is empty, and grades 1 to 4 add 5%, 10%, 15% and 25% to the floor's profit
    /// multiplier.
    /// </summary>
    public static int[] Worker = new int[25];
    /// <summary>
    /// One cover per slot, shown over every slot except the one being inspected while the info
    /// panel is open.
    /// </summary>
    public GameObject[] BlockSell = new GameObject[5];
    public GameObject[] BlockSellIm = new GameObject[5];
    /// <summary>
    /// The max covers and R markers shown over the profit, sale and chance upgrades once each
    /// reaches its cap.
    /// </summary>
    public GameObject[] BlockMaxUpgrades = new GameObject[3]; 
    public GameObject[] RUpgrades =  new GameObject[3]; 
    public Sprite[] BlockSellSprite = new Sprite[5];
    public Sprite[] SellWorkerBlockSprite = new Sprite[5];
    /// <summary>
    /// Indexed by grade - 1. Used for the reveal image and for the 25 slot icons.
    /// </summary>
    public Sprite[] OpenCaseWorkerSprite = new Sprite[4];
    public Sprite[] InfoWorkeSprite = new Sprite[8];
    /// <summary>
    /// One object per slot across all floors, shown while that slot holds a worker. Its image in
    /// WorkerOnOFFIm shows the grade.
    /// </summary>
    public GameObject[] WorkerOnOFF = new GameObject[25];
    public Image[] WorkerOnOFFIm = new Image[25];
    /// <summary>
    /// Set to 1 once Start1Floor has started floor 1's coroutine. Because it is static, later calls
    /// start no second coroutine, even from another instance.
    /// </summary>
    public static int checkOffice;
    /// <summary>
    /// Percentages bought in the upgrades shop for each floor. Profit rises in steps of 5 up to
    /// 125, sale (the next array) in steps of 2 up to 50, and chance in steps of 1 up to 25.
    /// </summary>
    public static int[] UpgradesProfit = new int[5];
    public static int[] UpgradesSale = new int[5];
    public static int[] UpgradesChance = new int[5];  
    /// <summary>
    /// Eight images that take the current floor's sprite from off123Sprite.
    /// </summary>
    public Image[] off123 = new Image[8];
    public Sprite[] off123Sprite = new Sprite[5];
    /// <summary>
    /// Covers over the three percentage upgrade buttons, shown while the score is below
    /// PriceUpgrades and that upgrade is not yet capped.
    /// </summary>
    public GameObject[] blockUpgradesPrice = new GameObject[3];
    /// <summary>
    /// Purchase flags for floors 2 to 5: UnlockFloor[k] is 1 once floor k + 2 is bought. Floor 1
    /// has no flag, and every check treats it as open.
    /// </summary>
    public static int[] UnlockFloor = new int[4];
    /// <summary>
    /// Cover over each of floors 2 to 5, hidden once that floor is bought.
    /// </summary>
    public GameObject[] AllBlocks = new GameObject[4];
    /// <summary>
    /// Price cover on each floor's buy button. Update hides it only while the score meets the cost
    /// and the floor is not yet bought.
    /// </summary>
    public GameObject[] BlockPriceFloor = new GameObject[4];
    
    /// <summary>
    /// Floor 1's countdown loop. Each second it shows TimeForSec1 and decrements it. After the
    /// count has reached 0, it first pays profit1 × xProfit[0] and restarts at Time[0]. With
    /// Time[0] = 3 the label reads 3, 2, 1, and then the payout comes with 3 shown again, so there
    /// is one payout every Time[0] seconds.
    /// </summary>
    IEnumerator Second1()
    {  
        while(true)
        {
            // Zero means the last cycle has run out. The reset happens before the label is
            // written, so 0 is never displayed.
            if(TimeForSec1 == 0)
            {
                TimeForSec1 = Time[0];
                // The cast truncates the product toward zero. profit1 = 1000 with xProfit[0] = 1.5
                // pays exactly 1500.
                Home.score = Home.score + (long)(profit1 * xProfit[0]);
            }
            TimeForLenght1 = TimeForSec1;
            // Splits the seconds into six digits, taking them alternately in base 10 and base 6.
            // For 3725 the steps give 5 with 372 left, 0 with 62, 2 with 6, 0 with 1, 1 with 0,
            // then padding 0. That reads 01.02.05, which is 1 h 2 min 5 s.
            for(int i = 0; i < 6; i++)
            {
                if(TimeForLenght1 > 0)
                {
                    if(i % 2 == 0)
                    {
                        TimeForText1[i] = TimeForLenght1 % 10;
                        TimeForLenght1 = TimeForLenght1 / 10;
                    }
                    else
                    {
                        TimeForText1[i] = TimeForLenght1 % 6;
                        TimeForLenght1 = TimeForLenght1 / 6;
                    }
                }
                else
                {
                    // Positions beyond the value are filled with 0, so the label always shows six
                    // digits.
                    TimeForText1[i] = 0;
                }
            }
            // Printed highest digit first, as hh.mm.ss.
            TimeText1.text = "" + TimeForText1[5] + TimeForText1[4] + "." + TimeForText1[3]+ TimeForText1[2] + "." + TimeForText1[1]+ TimeForText1[0];            
            // Decremented after the label is written, so the next pass shows the new value one
            // second later.
            TimeForSec1 = TimeForSec1 - 1;
            // WaitForSeconds follows the engine's time scale, so a slowed or paused game slows or
            // stops this countdown as well.
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Same loop for floor 2, using Time[1], profit2 and xProfit[1]. It runs only after floor 2 is
    /// bought, either started in Start or by Buy2Floor.
    /// </summary>
    IEnumerator Second2()
    {  
        while(true)
        {
            if(TimeForSec2 == 0)
            {
                TimeForSec2 = Time[1];
                // xProfit[1] is rebuilt by Update every frame, so a worker added mid-cycle already
                // counts at this payout.
                Home.score = Home.score + (long)(profit2 * xProfit[1]);
            }
            TimeForLenght2 = TimeForSec2;
            for(int i = 0; i < 6; i++)
            {
                if(TimeForLenght2 > 0)
                {
                    if(i % 2 == 0)
                    {
                        TimeForText2[i] = TimeForLenght2 % 10;
                        TimeForLenght2 = TimeForLenght2 / 10;
                    }
                    else
                    {
                        TimeForText2[i] = TimeForLenght2 % 6;
                        TimeForLenght2 = TimeForLenght2 / 6;
                    }
                }
                else
                {
                    TimeForText2[i] = 0;
                }
            }
            TimeText2.text = "" + TimeForText2[5] + TimeForText2[4] + "." + TimeForText2[3]+ TimeForText2[2] + "." + TimeForText2[1]+ TimeForText2[0];            
            TimeForSec2 = TimeForSec2 - 1;           
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Same loop for floor 3, using Time[2], profit3 and xProfit[2]. It is tied to UnlockFloor[1].
    /// </summary>
    IEnumerator Second3()
    {  
        while(true)
        {
            if(TimeForSec3 == 0)
            {
                TimeForSec3 = Time[2];
                // A cycle cut bought mid-cycle resets TimeForSec3 without a payout, so the next
                // payout arrives one full new cycle later.
                Home.score = Home.score + (long)(profit3 * xProfit[2]);
            }
            TimeForLenght3 = TimeForSec3;
            for(int i = 0; i < 6; i++)
            {
                if(TimeForLenght3 > 0)
                {
                    if(i % 2 == 0)
                    {
                        TimeForText3[i] = TimeForLenght3 % 10;
                        TimeForLenght3 = TimeForLenght3 / 10;
                    }
                    else
                    {
                        TimeForText3[i] = TimeForLenght3 % 6;
                        TimeForLenght3 = TimeForLenght3 / 6;
                    }
                }
                else
                {
                    TimeForText3[i] = 0;
                }
            }
            TimeText3.text = "" + TimeForText3[5] + TimeForText3[4] + "." + TimeForText3[3]+ TimeForText3[2] + "." + TimeForText3[1]+ TimeForText3[0];            
            TimeForSec3 = TimeForSec3 - 1;
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Same loop for floor 4, using Time[3], profit4 and xProfit[3]. It is tied to UnlockFloor[2].
    /// </summary>
    IEnumerator Second4()
    {  
        while(true)
        {
            if(TimeForSec4 == 0)
            {
                TimeForSec4 = Time[3];
                // With Time[3] at its minimum of 60, floor 4 pays once a minute and its label
                // reads 00.01.00 just after each payout.
                Home.score = Home.score + (long)(profit4 * xProfit[3]);
            }
            TimeForLenght4 = TimeForSec4;
            for(int i = 0; i < 6; i++)
            {
                if(TimeForLenght4 > 0)
                {
                    if(i % 2 == 0)
                    {
                        TimeForText4[i] = TimeForLenght4 % 10;
                        TimeForLenght4 = TimeForLenght4 / 10;
                    }
                    else
                    {
                        TimeForText4[i] = TimeForLenght4 % 6;
                        TimeForLenght4 = TimeForLenght4 / 6;
                    }
                }
                else
                {
                    TimeForText4[i] = 0;
                }
            }
            TimeText4.text = "" + TimeForText4[5] + TimeForText4[4] + "." + TimeForText4[3]+ TimeForText4[2] + "." + TimeForText4[1]+ TimeForText4[0];            
            TimeForSec4 = TimeForSec4 - 1;
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Same loop for floor 5, using Time[4], profit5 and xProfit[4]. It is tied to UnlockFloor[3].
    /// </summary>
    IEnumerator Second5()
    {  
        while(true)
        {
            if(TimeForSec5 == 0)
            {
                TimeForSec5 = Time[4];
                // Floor 5's cycle cannot go below 120 seconds, so this payout comes at most once
                // every two minutes.
                Home.score = Home.score + (long)(profit5 * xProfit[4]);
            }
            TimeForLenght5 = TimeForSec5;
            for(int i = 0; i < 6; i++)
            {
                if(TimeForLenght5 > 0)
                {
                    if(i % 2 == 0)
                    {
                        TimeForText5[i] = TimeForLenght5 % 10;
                        TimeForLenght5 = TimeForLenght5 / 10;
                    }
                    else
                    {
                        TimeForText5[i] = TimeForLenght5 % 6;
                        TimeForLenght5 = TimeForLenght5 / 6;
                    }
                }
                else
                {
                    TimeForText5[i] = 0;
                }
            }
            TimeText5.text = "" + TimeForText5[5] + TimeForText5[4] + "." + TimeForText5[3]+ TimeForText5[2] + "." + TimeForText5[1]+ TimeForText5[0];            
            TimeForSec5 = TimeForSec5 - 1;
            yield return new WaitForSeconds(1);
        }
    }
    
    /// <summary>
    /// Initialises ads, caps ts and sets every xProfit to 1. Once Story.unlockPart is at least 6,
    /// it starts floor 1's countdown and each bought floor's countdown, hiding those floors'
    /// covers. Below part 6 no countdown starts here, and Start1Floor can start floor 1 later.
    /// </summary>
    void Start()
    {
        // Unity Ads must be initialised before IsReady and Show in the R methods can return an ad.
        Advertisement.Initialize(storeID, false);        
        // The same cap Update applies just before the lump payout, applied here as well when the
        // component starts.
        if(ts > Pelmseh.NowCompTime * 36)
        {
            ts = Pelmseh.NowCompTime * 36;
        }
        // Update's lump payout reads xProfit before the multipliers are rebuilt further down, so
        // on the first frame it sees these values of 1.
        for(int i = 0; i < 5; i++)
        {
            xProfit[i] = 1;
        }
        // Every countdown begins at a full cycle, so the first payout of each floor comes Time[i]
        // seconds after Start.
        if(Story.unlockPart >= 6)
        {
            TimeForSec1 = Time[0];
            StartCoroutine(Second1());
            // UnlockFloor[0] is floor 2, so it goes with Time[1], Second2 and AllBlocks[0]. The
            // next three follow the same shift.
            if(UnlockFloor[0] == 1)
            {
                TimeForSec2 = Time[1];
                StartCoroutine(Second2()); 
                AllBlocks[0].SetActive(false);
            }
            if(UnlockFloor[1] == 1)
            {
                TimeForSec3 = Time[2];
                StartCoroutine(Second3()); 
                AllBlocks[1].SetActive(false);
            }
            if(UnlockFloor[2] == 1)
            {
                TimeForSec4 = Time[3];
                StartCoroutine(Second4()); 
                AllBlocks[2].SetActive(false);
            }
            if(UnlockFloor[3] == 1)
            {
                TimeForSec5 = Time[4];
                StartCoroutine(Second5()); 
                AllBlocks[3].SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Runs every frame. It steps the tutorial, pays the ts lump once, and moves the story on when
    /// all floors are bought. It then rebuilds xPrice and xProfit and refreshes every cover, sprite
    /// and label for the current floor and for the five level upgrades. All text is rebuilt from
    /// the static state, so changes made by any handler show on the next frame.
    /// </summary>
    void Update()
    {          
        // Tutorial steps 51 to 53 open the upgrades, worker and time shops in turn. These checks
        // repeat every frame for as long as TutNow holds that value.
        if(LeftAndRight.TutNow == 51)
        {
            for(int i = 0; i < 8; i++)
            {
                // Gives the eight images floor 1's sprite without going through OpenUpgradesShop,
                // so PriceUpgrades keeps whatever value it had.
                off123[i].GetComponent<Image>().sprite = off123Sprite[0];
            }
            UpgradesShopPan.SetActive(true);
        }
        if(LeftAndRight.TutNow == 52)
        {
            UpgradesShopPan.SetActive(false);
            workershop.SetActive(true);
        }
        if(LeftAndRight.TutNow == 53)
        {
            workershop.SetActive(false);
            timeshop.SetActive(true);
        }
        if(LeftAndRight.TutNow == 97)
        {
            timeshop.SetActive(false);
            // Moving on to 98 makes this step run only once.
            LeftAndRight.TutNow = 98;
        }
        // A paused1 of 2 triggers the lump, and setting it to 3 at the end stops a second payment.
        // Each open floor gets ts / Time[i] whole cycles of its payout. With ts = 600 and Time[0]
        // = 7 that is 85 cycles, and the remaining 5 are dropped by the integer division.
        if(Save1.paused1 == 2 && Story.unlockPart >= 6)
        {            
            if(ts > Pelmseh.NowCompTime * 36)
            {
                ts = Pelmseh.NowCompTime * 36;
            }
            // The payout is truncated before it is multiplied by the cycle count, so any fraction
            // is lost on every cycle.
            Home.score += (ts / Time[0]) * ((long)(profit1 * xProfit[0]));
            if(UnlockFloor[0] == 1)
            {
                Home.score += (ts / Time[1]) * ((long)(profit2 * xProfit[1]));
            }
            if(UnlockFloor[1] == 1)
            {
                Home.score += (ts / Time[2]) * ((long)(profit3 * xProfit[2]));
            }
            if(UnlockFloor[2] == 1)
            {
                Home.score += (ts / Time[3]) * ((long)(profit4 * xProfit[3]));
            }
            if(UnlockFloor[3] == 1)
            {
                Home.score += (ts / Time[4]) * ((long)(profit5 * xProfit[4]));
            }
            // Nothing here resets ts, so only the paused1 flag stops the same lump from being paid
            // again.
            Save1.paused1 = 3;
        }
        // Buying the fourth floor moves Story.unlockPart to 7 and starts tutorial step 54. The < 7
        // check keeps this from firing every frame afterwards.
        if(UnlockFloor[0] == 1 && UnlockFloor[1] == 1 && UnlockFloor[2] == 1 && UnlockFloor[3] == 1 && Story.unlockPart < 7)
        {
            Story.unlockPart = 7;
            LeftAndRight.TutNow = 54;
        }
        // These costs match Buy2Floor to Buy5Floor: 20M, 40M, 70M and 100M.
        if(Home.score >= 20000000 && UnlockFloor[0] == 0)
        {
            BlockPriceFloor[0].SetActive(false);
        }
        else
        {
            BlockPriceFloor[0].SetActive(true);
        }
        if(Home.score >= 40000000 && UnlockFloor[1] == 0)
        {
            BlockPriceFloor[1].SetActive(false);
        }
        else
        {
            BlockPriceFloor[1].SetActive(true);
        }
        if(Home.score >= 70000000 && UnlockFloor[2] == 0)
        {
            BlockPriceFloor[2].SetActive(false);
        }
        else
        {
            BlockPriceFloor[2].SetActive(true);
        }
        if(Home.score >= 100000000 && UnlockFloor[3] == 0)
        {
            BlockPriceFloor[3].SetActive(false);
        }
        else
        {
            BlockPriceFloor[3].SetActive(true);
        }
        // Uses the current floor's level of each upgrade. At the cap the price reads max, the
        // price cover is hidden and the max covers are shown. Otherwise the price shows in K below
        // one million and in M from one million, using integer division, so 2000000 shows $2M.
        if(UpgradesProfit[off - 1] == 125)
        {
            PriceUpgrades1Text.text = "max";
            blockUpgradesPrice[0].SetActive(false);
            RUpgrades[0].SetActive(true);
            BlockMaxUpgrades[0].SetActive(true);
        }
        else
        {
            // PriceUpgrades is 0 until OpenUpgradesShop runs, and 0 shows as $0K.
            if(PriceUpgrades < 1000000)
            {
                PriceUpgrades1Text.text = "$" + PriceUpgrades / 1000 + "K";
            }
            else
            {
                PriceUpgrades1Text.text = "$" + PriceUpgrades / 1000000 + "M";
            } 
            RUpgrades[0].SetActive(false);
            BlockMaxUpgrades[0].SetActive(false);
        }
        // The sale cap of 50 is reached from 0 in 25 steps of 2.
        if(UpgradesSale[off - 1] == 50)
        {
            PriceUpgrades2Text.text = "max";
            blockUpgradesPrice[1].SetActive(false);
            RUpgrades[1].SetActive(true);
            BlockMaxUpgrades[1].SetActive(true);
        }
        else
        {
            if(PriceUpgrades < 1000000)
            {
                PriceUpgrades2Text.text = "$" + PriceUpgrades / 1000 + "K";
            }
            else
            {
                PriceUpgrades2Text.text = "$" + PriceUpgrades / 1000000 + "M";
            } 
            RUpgrades[1].SetActive(false);
            BlockMaxUpgrades[1].SetActive(false);
        }
        // The chance cap of 25 is reached from 0 in 25 steps of 1.
        if(UpgradesChance[off - 1] == 25)
        {
            PriceUpgrades3Text.text = "max";
            blockUpgradesPrice[2].SetActive(false);
            RUpgrades[2].SetActive(true);
            BlockMaxUpgrades[2].SetActive(true);
        }
        else
        {
            if(PriceUpgrades < 1000000)
            {
                PriceUpgrades3Text.text = "$" + PriceUpgrades / 1000 + "K";
            }
            else
            {
                PriceUpgrades3Text.text = "$" + PriceUpgrades / 1000000 + "M";
            } 
            RUpgrades[2].SetActive(false);
            BlockMaxUpgrades[2].SetActive(false);
        }
        
        // All three upgrades share one price, so a single score check uncovers all three buttons.
        // When the score is short, only the upgrades still below their caps are covered again.
        if(Home.score >= PriceUpgrades)
        {
            for(int i = 0; i < 3; i++)
            {
                blockUpgradesPrice[i].SetActive(false);
            }
        }
        else
        {
            // Capped upgrades skip this, which leaves their price cover hidden.
            if(UpgradesProfit[off - 1] < 125)
            {
                blockUpgradesPrice[0].SetActive(true);
            }
            if(UpgradesSale[off - 1] < 50)
            {
                blockUpgradesPrice[1].SetActive(true);
            }
            if(UpgradesChance[off - 1] < 25)
            {
                blockUpgradesPrice[2].SetActive(true);
            }
        }
        
        // xPrice[i] = 1 - UpgradesSale[i] / 100. The float cast keeps the fraction, so a sale of
        // 50 gives 0.5 and every level price on that floor halves.
        for(int i = 0; i < 5; i++)
        {
            xPrice[i] = 1;
            xPrice[i] = xPrice[i] - (float)UpgradesSale[i] / 100;
        }
        
        // Each floor's multiplier is 1 plus the bonuses of its five workers, plus UpgradesProfit /
        // 100 added on the last slot. One grade 4 worker with UpgradesProfit at 25 gives 1 + 0.25
        // + 0.25 = 1.5. The reset to 1 on the first slot keeps the sum from growing frame after
        // frame.
        for(int i = 0; i < 5; i++)
        {
            if(i == 0)
            {
                xProfit[0] = 1;
            }
            if(Worker[i] == 1)
            {
                xProfit[0] = xProfit[0] + 0.05f;
            }
            if(Worker[i] == 2)
            {
                xProfit[0] = xProfit[0] + 0.1f;
            }
            if(Worker[i] == 3)
            {
                xProfit[0] = xProfit[0] + 0.15f;
            }
            if(Worker[i] == 4)
            {
                xProfit[0] = xProfit[0] + 0.25f;
            }
            if(i == 4)
            {
                xProfit[0] = xProfit[0] + (float)UpgradesProfit[0] / 100;
            }
        }
        
        // Floor 2 uses slots 5 to 9, and its profit upgrade is added at slot 9.
        for(int i = 5; i < 10; i++)
        {
            if(i == 5)
            {
                xProfit[1] = 1;
            }
            if(Worker[i] == 1)
            {
                xProfit[1] = xProfit[1] + 0.05f;
            }
            if(Worker[i] == 2)
            {
                xProfit[1] = xProfit[1] + 0.1f;
            }
            if(Worker[i] == 3)
            {
                xProfit[1] = xProfit[1] + 0.15f;
            }
            if(Worker[i] == 4)
            {
                xProfit[1] = xProfit[1] + 0.25f;
            }
            if(i == 9)
            {
                xProfit[1] = xProfit[1] + (float)UpgradesProfit[1] / 100;
            }
        }
        
        // Floor 3 uses slots 10 to 14.
        for(int i = 10; i < 15; i++)
        {
            if(i == 10)
            {
                xProfit[2] = 1;
            }
            if(Worker[i] == 1)
            {
                xProfit[2] = xProfit[2] + 0.05f;
            }
            if(Worker[i] == 2)
            {
                xProfit[2] = xProfit[2] + 0.1f;
            }
            if(Worker[i] == 3)
            {
                xProfit[2] = xProfit[2] + 0.15f;
            }
            if(Worker[i] == 4)
            {
                xProfit[2] = xProfit[2] + 0.25f;
            }
            if(i == 14)
            {
                xProfit[2] = xProfit[2] + (float)UpgradesProfit[2] / 100;
            }
        }
        
        // Floor 4 uses slots 15 to 19.
        for(int i = 15; i < 20; i++)
        {
            if(i == 15)
            {
                xProfit[3] = 1;
            }
            if(Worker[i] == 1)
            {
                xProfit[3] = xProfit[3] + 0.05f;
            }
            if(Worker[i] == 2)
            {
                xProfit[3] = xProfit[3] + 0.1f;
            }
            if(Worker[i] == 3)
            {
                xProfit[3] = xProfit[3] + 0.15f;
            }
            if(Worker[i] == 4)
            {
                xProfit[3] = xProfit[3] + 0.25f;
            }
            if(i == 19)
            {
                xProfit[3] = xProfit[3] + (float)UpgradesProfit[3] / 100;
            }
        }
        
        // Floor 5 uses slots 20 to 24. Five grade 4 workers and a profit upgrade of 125 give the
        // largest multiplier, 1 + 1.25 + 1.25 = 3.5.
        for(int i = 20; i < 25; i++)
        {
            if(i == 20)
            {
                xProfit[4] = 1;
            }
            if(Worker[i] == 1)
            {
                xProfit[4] = xProfit[4] + 0.05f;
            }
            if(Worker[i] == 2)
            {
                xProfit[4] = xProfit[4] + 0.1f;
            }
            if(Worker[i] == 3)
            {
                xProfit[4] = xProfit[4] + 0.15f;
            }
            if(Worker[i] == 4)
            {
                xProfit[4] = xProfit[4] + 0.25f;
            }
            if(i == 24)
            {
                xProfit[4] = xProfit[4] + (float)UpgradesProfit[4] / 100;
            }
        }
        // Sets the icon of every one of the 25 slots, whatever floor is shown. Grades 1 to 4 map
        // to OpenCaseWorkerSprite[0] to [3], and empty slots are hidden.
        for(int i = 0; i < 25; i++)
        {
            if(Worker[i] > 0)
            {
                WorkerOnOFF[i].SetActive(true);
            }
            else
            {
                WorkerOnOFF[i].SetActive(false);
            }
            if(Worker[i] == 1)
            {
                WorkerOnOFFIm[i].GetComponent<Image>().sprite = OpenCaseWorkerSprite[0];
            }
            if(Worker[i] == 2)
            {
                WorkerOnOFFIm[i].GetComponent<Image>().sprite = OpenCaseWorkerSprite[1];
            }
            if(Worker[i] == 3)
            {
                WorkerOnOFFIm[i].GetComponent<Image>().sprite = OpenCaseWorkerSprite[2];
            }
            if(Worker[i] == 4)
            {
                WorkerOnOFFIm[i].GetComponent<Image>().sprite = OpenCaseWorkerSprite[3];
            }
        }
        // Covers only the current floor's five slots. With off = 2 it runs over indices 5 to 9,
        // and i - off * 5 + 5 maps them onto WorkerIm[0] to [4].
        for(int i = (off * 5) - 5; i < off * 5; i++)
        {
            if(i == off * 5 - 5)
            {
                // The counter restarts on the first slot of the floor, so it counts only this
                // floor and only this frame.
                checkallWorker = 0;
            }
            if(Worker[i] == 0)
            {
                // An empty slot shows the current floor's empty image and is counted.
                WorkerIm[i - (off * 5) + 5].GetComponent<Image>().sprite = WorkerSprite[off - 1];
                checkallWorker = checkallWorker + 1;
            }
            if(Worker[i] == 1)
            {
                WorkerIm[i - (off * 5) + 5].GetComponent<Image>().sprite = WorkerSprite[5];
            }
            if(Worker[i] == 2)
            {
                WorkerIm[i - (off * 5) + 5].GetComponent<Image>().sprite = WorkerSprite[6];
            }
            if(Worker[i] == 3)
            {
                WorkerIm[i - (off * 5) + 5].GetComponent<Image>().sprite = WorkerSprite[7];
            }
            if(Worker[i] == 4)
            {
                WorkerIm[i - (off * 5) + 5].GetComponent<Image>().sprite = WorkerSprite[8];
            }
            // The earlier passes always hide SellWorkerBlock and the last pass decides. The end
            // result is that it is shown only when the floor has no empty slot.
            if(i == off * 5 - 1 && checkallWorker == 0)
            {
                SellWorkerBlock.SetActive(true);
            }
            else
            {
                SellWorkerBlock.SetActive(false);
            }
        }
        
        // Covers over the level upgrade buttons, where the price is profit × plus × xPrice,
        // truncated. With profit1 = 100, plus1 = 3 and UpgradesSale[0] = 50 the price is 150.
        // plus1 to plus5 are set further down, so this check uses the previous frame's factors.
        if(Home.score >= (long)(profit1 * plus1 * xPrice[0]))
        {
            BlockUpgrade[0].SetActive(false);
        }
        else
        {
            BlockUpgrade[0].SetActive(true);
        }
        if(Home.score >= (long)(profit2 * plus2 * xPrice[1]))
        {
            BlockUpgrade[1].SetActive(false);
        }
        else
        {
            BlockUpgrade[1].SetActive(true);
        }
        if(Home.score >= (long)(profit3 * plus3 * xPrice[2]))
        {
            BlockUpgrade[2].SetActive(false);
        }
        else
        {
            BlockUpgrade[2].SetActive(true);
        }
        if(Home.score >= (long)(profit4 * plus4 * xPrice[3]))
        {
            BlockUpgrade[3].SetActive(false);
        }
        else
        {
            BlockUpgrade[3].SetActive(true);
        }
        if(Home.score >= (long)(profit5 * plus5 * xPrice[4]))
        {
            BlockUpgrade[4].SetActive(false);
        }
        else
        {
            BlockUpgrade[4].SetActive(true);
        }
        
        if(Home.score >= PriceTime)
        {
            blockTimePrice.SetActive(false);
        }
        else
        {
            blockTimePrice.SetActive(true);
        }   
        if(Home.score >= PriceWorker)
        {
            blockWorkerPrice.SetActive(false);
        }
        else
        {
            blockWorkerPrice.SetActive(true);
        }
        // Price factor for each level band, read by the covers above, the price labels below and
        // Upgrade1 to Upgrade5. The bands break at levels 9 and 24, the same points where the
        // profit steps change in the upgrade methods. Floor 1 uses 3, 12 and 50.
        if(lvl1 < 9)
        {
            plus1 = 3;
        }
        if(lvl1 < 24 && lvl1 >= 9)
        {
            plus1 = 12;
        }
        if(lvl1 >= 24)
        {
            plus1 = 50;
        }
        
        // Floor 2 uses 2, 10 and 40.
        if(lvl2 < 9)
        {
            plus2 = 2;
        }
        if(lvl2 < 24 && lvl2 >= 9)
        {
            plus2 = 10;
        }
        if(lvl2 >= 24)
        {
            plus2 = 40;
        }
        
        // Floor 3 uses 2, 7 and 30.
        if(lvl3 < 9)
        {
            plus3 = 2;
        }
        if(lvl3 < 24 && lvl3 >= 9)
        {
            plus3 = 7;
        }
        if(lvl3 >= 24)
        {
            plus3 = 30;
        }
        
        // Floor 4 uses 1, 5 and 20.
        if(lvl4 < 9)
        {
            plus4 = 1;
        }
        if(lvl4 < 24 && lvl4 >= 9)
        {
            plus4 = 5;
        }
        if(lvl4 >= 24)
        {
            plus4 = 20;
        }
        
        // Floor 5 uses 1, 2 and 10.
        if(lvl5 < 9)
        {
            plus5 = 1;
        }
        if(lvl5 < 24 && lvl5 >= 9)
        {
            plus5 = 2;
        }
        if(lvl5 >= 24)
        {
            plus5 = 10;
        }
        // Levels are stored from 0, so level 0 shows as 1 and level 49 as 50.
        lvlText1.text = (lvl1 + 1) + "";       
        lvlText2.text = (lvl2 + 1) + "";        
        lvlText3.text = (lvl3 + 1) + ""; 
        lvlText4.text = (lvl4 + 1) + "";
        lvlText5.text = (lvl5 + 1) + "";
        // Profit label format: plain below 1000, and from 1000 the value is shown in K with one
        // decimal. The decimal is the hundreds digit and is left out when it is 0. For example,
        // 12345 shows $12.3K and 12000 shows $12K.
        if((long)(profit1 * xProfit[0]) < 1000)
        {
            ProfitText1.text = "$" + (long)(profit1 * xProfit[0]) + "";
        }
        if((long)(profit1 * xProfit[0]) >= 1000 && (long)(profit1 * xProfit[0]) < 1000000)
        {
            if(((long)(profit1 * xProfit[0]) / 100) % 10 > 0)
            {
                ProfitText1.text = "$" + (long)(profit1 * xProfit[0]) / 1000 + "." + ((long)(profit1 * xProfit[0]) / 100) % 10 + "K";
            }
            else
            {
                ProfitText1.text = "$" + (long)(profit1 * xProfit[0]) / 1000 + "K";
            }
        }
        // Level 49 is the top. The price reads max, and the max cover replaces the price cover
        // that was set above.
        if(lvl1 == 49)
        {
            PriceText1.text = "max";
            BlockMaxUpgradeMain[0].SetActive(true);
            BlockUpgrade[0].SetActive(false);
        }
        else
        {
            // Floor 1's price with no sale: profit1 = 190 at level 8 costs 190 × 3 = 570, shown as
            // $570.
            if((long)(profit1 * plus1 * xPrice[0]) < 1000)
            {
                PriceText1.text = "$" + (long)(profit1 * plus1 * xPrice[0]) + "";
            }
            if((long)(profit1 * plus1 * xPrice[0]) >= 1000 && (long)(profit1 * plus1 * xPrice[0]) < 1000000)
            {
                if(((long)(profit1 * plus1 * xPrice[0]) / 100) % 10 > 0)
                {
                    PriceText1.text = "$" + (long)(profit1 * plus1 * xPrice[0]) / 1000 + "." + ((long)(profit1 * plus1 * xPrice[0]) / 100) % 10 + "K";
                }
                else
                {
                    PriceText1.text = "$" + (long)(profit1 * plus1 * xPrice[0]) / 1000 + "K";
                }   
            }
        }
        // Floor 2's effective profit, formatted the same way as floor 1's.
        if((long)(profit2 * xProfit[1]) < 1000)
        {
            ProfitText2.text = "$" + (long)(profit2 * xProfit[1]) + "";
        }
        if((long)(profit2 * xProfit[1]) >= 1000 && (long)(profit2 * xProfit[1]) < 1000000)
        { 
            if(((long)(profit2 * xProfit[1]) / 100) % 10 > 0)
            {           
                ProfitText2.text = "$" + (long)(profit2 * xProfit[1]) / 1000 + "." + ((long)(profit2 * xProfit[1]) / 100) % 10 + "K";
            }
            else
            {
                ProfitText2.text = "$" + (long)(profit2 * xProfit[1]) / 1000 + "K";
            } 
        }
        if(lvl2 == 49)
        {
            PriceText2.text = "max";
            BlockMaxUpgradeMain[1].SetActive(true);
            BlockUpgrade[1].SetActive(false);
        }
        else
        {
            if((long)(profit2 * plus2 * xPrice[1]) < 1000)
            {
                PriceText2.text = "$" + (long)(profit2 * plus2 * xPrice[1]) + "";
            }
            if((long)(profit2 * plus2 * xPrice[1]) >= 1000 && (long)(profit2 * plus2 * xPrice[1]) < 1000000)
            {
                if(((long)(profit2 * plus2 * xPrice[1]) / 100) % 10 > 0)
                {
                    PriceText2.text = "$" + (long)(profit2 * plus2 * xPrice[1]) / 1000 + "." + ((long)(profit2 * plus2 * xPrice[1]) / 100) % 10 + "K";
                }
                else
                {
                    PriceText2.text = "$" + (long)(profit2 * plus2 * xPrice[1]) / 1000 + "K";
                }
            }
            // The M format uses the hundred-thousands digit as its decimal, so 2500000 shows $2.5M
            // and 3000000 shows $3M.
            if((long)(profit2 * plus2 * xPrice[1]) >= 1000000 && (long)(profit2 * plus2 * xPrice[1]) < 1000000000)
            {
                if(((long)(profit2 * plus2 * xPrice[1]) / 100000) % 10 > 0)
                {
                    PriceText2.text = "$" + (long)(profit2 * plus2 * xPrice[1]) / 1000000 + "." + ((long)(profit2 * plus2 * xPrice[1]) / 100000) % 10 + "M";
                }
                else
                {
                    PriceText2.text = "$" + (long)(profit2 * plus2 * xPrice[1]) / 1000000 + "M";
                }
            }
        }
        // Floors 3 to 5 format both their profit and their price in plain, K and M.
        if((long)(profit3 * xProfit[2]) < 1000)
        {
            ProfitText3.text = "$" + (long)(profit3 * xProfit[2]) + "";
        }
        if((long)(profit3 * xProfit[2]) >= 1000 && (long)(profit3 * xProfit[2]) < 1000000)
        {
            if(((long)(profit3 * xProfit[2]) / 100) % 10 > 0)
            {
                ProfitText3.text = "$" + (long)(profit3 * xProfit[2]) / 1000 + "." + ((long)(profit3 * xProfit[2]) / 100) % 10 + "K";
            }
            else
            {
                ProfitText3.text = "$" + (long)(profit3 * xProfit[2]) / 1000 + "K";
            }
        }
        // 1234567 shows $1.2M, since (1234567 / 100000) % 10 is 2.
        if((long)(profit3 * xProfit[2]) >= 1000000 && (long)(profit3 * xProfit[2]) < 1000000000)
        {
            if(((long)(profit3 * xProfit[2]) / 100000) % 10 > 0)
            {
                ProfitText3.text = "$" + (long)(profit3 * xProfit[2]) / 1000000 + "." + ((long)(profit3 * xProfit[2]) / 100000) % 10 + "M";
            }
            else
            {
                ProfitText3.text = "$" + (long)(profit3 * xProfit[2]) / 1000000 + "M";
            }
        }
        if(lvl3 == 49)
        {
            PriceText3.text = "max";
            BlockMaxUpgradeMain[2].SetActive(true);
            BlockUpgrade[2].SetActive(false);
        }
        else
        {
            if((long)(profit3 * plus3 * xPrice[2]) < 1000)
            {
                PriceText3.text = "$" + (long)(profit3 * plus3 * xPrice[2]) + "";
            }
            if((long)(profit3 * plus3 * xPrice[2]) >= 1000 && (long)(profit3 * plus3 * xPrice[2]) < 1000000)
            {
                if(((long)(profit3 * plus3 * xPrice[2]) / 100) % 10 > 0)
                {
                    PriceText3.text = "$" + (long)(profit3 * plus3 * xPrice[2]) / 1000 + "." + ((long)(profit3 * plus3 * xPrice[2]) / 100) % 10 + "K";
                }
                else
                {
                    PriceText3.text = "$" + (long)(profit3 * plus3 * xPrice[2]) / 1000 + "K";
                }                
            }
            if((long)(profit3 * plus3 * xPrice[2]) >= 1000000 && (long)(profit3 * plus3 * xPrice[2]) < 1000000000)
            {
                if(((long)(profit3 * plus3 * xPrice[2]) / 100000) % 10 > 0)
                {
                    PriceText3.text = "$" + (long)(profit3 * plus3 * xPrice[2]) / 1000000 + "." + ((long)(profit3 * plus3 * xPrice[2]) / 100000) % 10 + "M";
                }
                else
                {
                    PriceText3.text = "$" + (long)(profit3 * plus3 * xPrice[2]) / 1000000 + "M";
                }
            }
        }
        if((long)(profit4 * xProfit[3]) < 1000)
        {
            ProfitText4.text = "$" + (long)(profit4 * xProfit[3]) + "";
        }
        if((long)(profit4 * xProfit[3]) >= 1000 && (long)(profit4 * xProfit[3]) < 1000000)
        {
            if(((long)(profit4 * xProfit[3]) / 100) % 10 > 0)
            {
                ProfitText4.text = "$" + (long)(profit4 * xProfit[3]) / 1000 + "." + ((long)(profit4 * xProfit[3]) / 100) % 10 + "K";
            }
            else
            {
                ProfitText4.text = "$" + (long)(profit4 * xProfit[3]) / 1000 + "K";
            }
        }
        if((long)(profit4 * xProfit[3]) >= 1000000 && (long)(profit4 * xProfit[3]) < 1000000000)
        {
            if(((long)(profit4 * xProfit[3]) / 100000) % 10 > 0)
            {
                ProfitText4.text = "$" + (long)(profit4 * xProfit[3]) / 1000000 + "." + ((long)(profit4 * xProfit[3]) / 100000) % 10 + "M";
            }
            else
            {
                ProfitText4.text = "$" + (long)(profit4 * xProfit[3]) / 1000000 + "M";
            }
        }
        if(lvl4 == 49)
        {
            PriceText4.text = "max";
            BlockMaxUpgradeMain[3].SetActive(true);
            BlockUpgrade[3].SetActive(false);
        }
        else
        {
            if((long)(profit4 * plus4 * xPrice[3]) < 1000)
            {
                PriceText4.text = "$" + (long)(profit4 * plus4 * xPrice[3]) + "";
            }
            if((long)(profit4 * plus4 * xPrice[3]) >= 1000 && (long)(profit4 * plus4 * xPrice[3]) < 1000000)
            {
                if(((long)(profit4 * plus4 * xPrice[3]) / 100) % 10 > 0)
                {
                    PriceText4.text = "$" + (long)(profit4 * plus4 * xPrice[3]) / 1000 + "." + ((long)(profit4 * plus4 * xPrice[3]) / 100) % 10 + "K";
                }
                else
                {
                    PriceText4.text = "$" + (long)(profit4 * plus4 * xPrice[3]) / 1000 + "K";
                }
            }
            if((long)(profit4 * plus4 * xPrice[3]) >= 1000000 && (long)(profit4 * plus4 * xPrice[3]) < 1000000000)
            {
                if(((long)(profit4 * plus4 * xPrice[3]) / 100000) % 10 > 0)
                {
                    PriceText4.text = "$" + (long)(profit4 * plus4 * xPrice[3]) / 1000000 + "." + ((long)(profit4 * plus4 * xPrice[3]) / 100000) % 10 + "M";
                }
                else
                {
                    PriceText4.text = "$" + (long)(profit4 * plus4 * xPrice[3]) / 1000000 + "M";
                }
            }
        }
        if((long)(profit5 * xProfit[4]) < 1000)
        {
            ProfitText5.text = "$" + (long)(profit5 * xProfit[4]) + "";
        }
        if((long)(profit5 * xProfit[4]) >= 1000 && (long)(profit5 * xProfit[4]) < 1000000)
        {
            if(((long)(profit5 * xProfit[4]) / 100) % 10 > 0)
            {
                ProfitText5.text = "$" + (long)(profit5 * xProfit[4]) / 1000 + "." + ((long)(profit5 * xProfit[4]) / 100) % 10 + "K";
            }
            else
            {
                ProfitText5.text = "$" + (long)(profit5 * xProfit[4]) / 1000 + "K";
            }
        }
        if((long)(profit5 * xProfit[4]) >= 1000000 && (long)(profit5 * xProfit[4]) < 1000000000)
        {
            if(((long)(profit5 * xProfit[4]) / 100000) % 10 > 0)
            {
                ProfitText5.text = "$" + (long)(profit5 * xProfit[4]) / 1000000 + "." + ((long)(profit5 * xProfit[4]) / 100000) % 10 + "M";
            }
            else
            {
                ProfitText5.text = "$" + (long)(profit5 * xProfit[4]) / 1000000 + "M";
            }
        }
        if(lvl5 == 49)
        {
            PriceText5.text = "max";
            BlockMaxUpgradeMain[4].SetActive(true);
            BlockUpgrade[4].SetActive(false);
        }
        else
        {
            if((long)(profit5 * plus5 * xPrice[4]) < 1000)
            {
                PriceText5.text = "$" + (long)(profit5 * plus5 * xPrice[4]) + "";
            }
            if((long)(profit5 * plus5 * xPrice[4]) >= 1000 && (long)(profit5 * plus5 * xPrice[4]) < 1000000)
            {
                if(((long)(profit5 * plus5 * xPrice[4]) / 100) % 10 > 0)
                {
                    PriceText5.text = "$" + (long)(profit5 * plus5 * xPrice[4]) / 1000 + "." + ((long)(profit5 * plus5 * xPrice[4]) / 100) % 10 + "K";
                }
                else
                {
                    PriceText5.text = "$" + (long)(profit5 * plus5 * xPrice[4]) / 1000 + "K";
                }
            }
            if((long)(profit5 * plus5 * xPrice[4]) >= 1000000 && (long)(profit5 * plus5 * xPrice[4]) < 1000000000)
            {
                if(((long)(profit5 * plus5 * xPrice[4]) / 100000) % 10 > 0)
                {
                    PriceText5.text = "$" + (long)(profit5 * plus5 * xPrice[4]) / 1000000 + "." + ((long)(profit5 * plus5 * xPrice[4]) / 100000) % 10 + "M";
                }
                else
                {
                    PriceText5.text = "$" + (long)(profit5 * plus5 * xPrice[4]) / 1000000 + "M";
                }
            }
        }
    } 
  
    /// <summary>
    /// Starts floor 1's countdown from a full cycle, but only once. The static checkOffice flag
    /// makes every later call do nothing.
    /// </summary>
    public void Start1Floor()
    {
        if(checkOffice == 0)
        {
            TimeForSec1 = Time[0];
            StartCoroutine(Second1());
            checkOffice = 1; 
        }
    }
    
    /// <summary>
    /// Pays 20M, sets UnlockFloor[0], starts floor 2's countdown from a full cycle and removes that
    /// floor's cover. When the score is short, nothing changes.
    /// </summary>
    public void Buy2Floor()
    {
        if(Home.score >= 20000000)
        {
            Home.score = Home.score - 20000000;
            UnlockFloor[0] = 1;
            TimeForSec2 = Time[1];
            StartCoroutine(Second2());
            AllBlocks[0].SetActive(false);
        }
    }    
    /// <summary>
    /// Same for floor 3, at 40M with UnlockFloor[1].
    /// </summary>
    public void Buy3Floor()
    {
        if(Home.score >= 40000000)
        {
            Home.score = Home.score - 40000000;
            UnlockFloor[1] = 1;
            TimeForSec3 = Time[2];
            StartCoroutine(Second3());
            AllBlocks[1].SetActive(false);
        }
    }    
    /// <summary>
    /// Same for floor 4, at 70M with UnlockFloor[2].
    /// </summary>
    public void Buy4Floor()
    {
        if(Home.score >= 70000000)
        {
            Home.score = Home.score - 70000000;
            UnlockFloor[2] = 1;
            TimeForSec4 = Time[3];
            StartCoroutine(Second4());
            AllBlocks[2].SetActive(false);
        }
    }    
    /// <summary>
    /// Same for floor 5, at 100M with UnlockFloor[3]. Once all four flags are 1, Update moves the
    /// story to part 7.
    /// </summary>
    public void Buy5Floor()
    {
        if(Home.score >= 100000000)
        {
            Home.score = Home.score - 100000000;
            UnlockFloor[3] = 1;
            TimeForSec5 = Time[4];
            StartCoroutine(Second5());
            AllBlocks[3].SetActive(false);
        }
    }
    
    /// <summary>
    /// Opens and closes the three floor pickers. Each picker is also closed by its shop's open
    /// method when that shop opens.
    /// </summary>
    public void OpenChooseFloor()
    {     
        chooseflor.SetActive(true);
    } 
    public void ExitChooseFloor()
    {     
        chooseflor.SetActive(false);
    }  
    public void OpenChooseFloor1()
    {     
        chooseflor1.SetActive(true);
    } 
    public void ExitChooseFloor1()
    {     
        chooseflor1.SetActive(false);
    }   
    public void OpenChooseFloor2()
    {     
        chooseflor2.SetActive(true);
    } 
    public void ExitChooseFloor2()
    {     
        chooseflor2.SetActive(false);
    } 
    
    /// <summary>
    /// The floor selectors set off to 1 to 5 and change no visuals. The prices a shop reads are set
    /// when the shop opens, so a shop picks up a new floor's prices only after it is opened again.
    /// </summary>
    public void Grey()
    {
        off = 1;
    }  
    public void Blue()
    {
        off = 2;
    } 
    public void Green()
    {
        off = 3;
    }
    public void Orange()
    {
        off = 4;
    } 
    public void Pink()
    {
        off = 5;
    }
    
    /// <summary>
    /// Sets PriceTime, the floor sprite and the cycle label for floor off, formats the price,
    /// switches to the max state when the cycle is at its minimum, and opens the shop. Floor 1
    /// always opens. Floors 2 to 5 open only when UnlockFloor[off - 2] is 1, and both paths run the
    /// same setup.
    /// </summary>
    public void OpenTimeShop()
    {   
        if(off == 1)
        {         
            if(off == 1)
            {
                // A one-second cut costs 10M on floor 1, then 1M, 400K, 200K and 100K on floors 2
                // to 5.
                PriceTime = 10000000;
                Now.GetComponent<Image>().sprite = NowSprites[0];
                NowTime.text = Time[0] + "S";
            }
            if(off == 2)
            {
                PriceTime = 1000000;
                Now.GetComponent<Image>().sprite = NowSprites[1];
                NowTime.text = Time[1] + "S";
            }
            if(off == 3)
            {
                PriceTime = 400000;
                Now.GetComponent<Image>().sprite = NowSprites[2];
                NowTime.text = Time[2] + "S";
            }
            if(off == 4)
            {
                PriceTime = 200000;
                Now.GetComponent<Image>().sprite = NowSprites[3];
                NowTime.text = Time[3] + "S";
            }
            if(off == 5)
            {
                PriceTime = 100000;
                Now.GetComponent<Image>().sprite = NowSprites[4];
                NowTime.text = Time[4] + "S";
            }         
            // Uses the same K and M format as the labels in Update, so 400000 shows $400K and
            // 1000000 shows $1M.
            if(PriceTime < 1000)
            {
                PriceTimeText.text = "$" + PriceTime + "";
            }
            if(PriceTime >= 1000 && PriceTime < 1000000)
            {
                if((PriceTime / 100) % 10 > 0)
                {
                    PriceTimeText.text = "$" + PriceTime / 1000 + "." + (PriceTime / 100) % 10 + "K";
                }
                else
                {
                    PriceTimeText.text = "$" + PriceTime / 1000 + "K";
                }
            }
            if(PriceTime >= 1000000 && PriceTime < 1000000000)
            {
                if((PriceTime / 100000) % 10 > 0)
                {
                    PriceTimeText.text = "$" + PriceTime / 1000000 + "." + (PriceTime / 100000) % 10 + "M";
                }
                else
                {
                    PriceTimeText.text = "$" + PriceTime / 1000000 + "M";
                }
            }
            // Minimum cycle for each floor: 1, 10, 30, 60 and 120 seconds. At the minimum,
            // PriceTime becomes 0, which makes Update hide the price cover, and the max covers
            // take over.
            if(off == 1)
            {
                if(Time[0] == 1)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                } 
            }
            if(off == 2)
            {
                if(Time[1] == 10)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                } 
            }
            if(off == 3)
            {
                if(Time[2] == 30)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                } 
            }
            if(off == 4)
            {
                if(Time[3] == 60)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                } 
            }
            if(off == 5)
            {
                if(Time[4] == 120)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                } 
            }
            // The shop opens after the labels are set, so it never shows the previous floor's
            // values.
            timeshop.SetActive(true);
            chooseflor.SetActive(false);
        }
        else
        {
            // UnlockFloor[off - 2] maps floors 2 to 5 onto indices 0 to 3. When the flag is 0, the
            // shop stays closed and the picker stays open.
            if(UnlockFloor[off - 2] == 1)
            {
                if(off == 1)
                {
                    PriceTime = 10000000;
                    Now.GetComponent<Image>().sprite = NowSprites[0];
                    NowTime.text = Time[0] + "S";
                }
                if(off == 2)
                {
                    PriceTime = 1000000;
                    Now.GetComponent<Image>().sprite = NowSprites[1];
                    NowTime.text = Time[1] + "S";
                }
                if(off == 3)
                {
                    PriceTime = 400000;
                    Now.GetComponent<Image>().sprite = NowSprites[2];
                    NowTime.text = Time[2] + "S";
                }
                if(off == 4)
                {
                    PriceTime = 200000;
                    Now.GetComponent<Image>().sprite = NowSprites[3];
                    NowTime.text = Time[3] + "S";
                }
                if(off == 5)
                {
                    PriceTime = 100000;
                    Now.GetComponent<Image>().sprite = NowSprites[4];
                    NowTime.text = Time[4] + "S";
                }         
                if(PriceTime < 1000)
                {
                    PriceTimeText.text = "$" + PriceTime + "";
                }
                if(PriceTime >= 1000 && PriceTime < 1000000)
                {
                    if((PriceTime / 100) % 10 > 0)
                    {
                        PriceTimeText.text = "$" + PriceTime / 1000 + "." + (PriceTime / 100) % 10 + "K";
                    }
                    else
                    {
                        PriceTimeText.text = "$" + PriceTime / 1000 + "K";
                    }
                }
                if(PriceTime >= 1000000 && PriceTime < 1000000000)
                {
                    if((PriceTime / 100000) % 10 > 0)
                    {
                        PriceTimeText.text = "$" + PriceTime / 1000000 + "." + (PriceTime / 100000) % 10 + "M";
                    }
                    else
                    {
                        PriceTimeText.text = "$" + PriceTime / 1000000 + "M";
                    }
                }
                if(off == 1)
                {
                    if(Time[0] == 1)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    } 
                }
                if(off == 2)
                {
                    if(Time[1] == 10)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    } 
                }
                if(off == 3)
                {
                    if(Time[2] == 30)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    } 
                }
                if(off == 4)
                {
                    if(Time[3] == 60)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    } 
                }
                if(off == 5)
                {
                    if(Time[4] == 120)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    } 
                }
                timeshop.SetActive(true);
                chooseflor.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Sets PriceWorker and the floor's sprites, formats the price and opens the worker shop.
    /// Floors 2 to 5 must be bought first, checked the same way as in OpenTimeShop. PriceWorker
    /// also feeds the sell prices in OpenWorkerInfo, so this must run for the current floor before
    /// a worker is inspected.
    /// </summary>
    public void OpenWorkerShop()
    {   
        if(off == 1)
        {         
            if(off == 1)
            {
                // A draw costs 100K, 150K, 200K, 250K and 300K on floors 1 to 5.
                PriceWorker = 100000;
                WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[0];
                for(int i = 0; i < 5; i++)
                {
                    BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[0];
                }
                SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[0];
            }
            if(off == 2)
            {
                PriceWorker = 150000;
                WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[1];
                for(int i = 0; i < 5; i++)
                {
                    BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[1];
                }
                SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[1];
            }
            if(off == 3)
            {
                PriceWorker = 200000;
                WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[2];
                for(int i = 0; i < 5; i++)
                {
                    BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[2];
                }
                SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[2];
            }
            if(off == 4)
            {
                PriceWorker = 250000;
                WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[3];
                for(int i = 0; i < 5; i++)
                {
                    BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[3];
                }
                SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[3];
            }
            if(off == 5)
            {
                PriceWorker = 300000;
                WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[4];
                for(int i = 0; i < 5; i++)
                {
                    BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[4];
                }
                SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[4];
            }         
            // Only the plain and K formats are written here. 150000 shows $150K, and 250000 shows
            // $250K.
            if(PriceWorker < 1000)
            {
                PriceWorkerText.text = "$" + PriceWorker + "";
            }
            if(PriceWorker >= 1000 && PriceWorker < 1000000)
            {
                if((PriceWorker / 100) % 10 > 0)
                {
                    PriceWorkerText.text = "$" + PriceWorker / 1000 + "." + (PriceWorker / 100) % 10 + "K";
                }
                else
                {
                    PriceWorkerText.text = "$" + PriceWorker / 1000 + "K";
                }
            }
            // Closes picker 1, the worker shop's picker.
            workershop.SetActive(true);
            chooseflor1.SetActive(false);
        }
        else
        {
            // The same bought-floor check as the time shop, applied before any worker price is
            // set.
            if(UnlockFloor[off - 2] == 1)
            {
                if(off == 1)
                {
                    PriceWorker = 100000;
                    WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[0];
                    for(int i = 0; i < 5; i++)
                    {
                        BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[0];
                    }
                    SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[0];
                }
                if(off == 2)
                {
                    PriceWorker = 150000;
                    WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[1];
                    for(int i = 0; i < 5; i++)
                    {
                        BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[1];
                    }
                    SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[1];
                }
                if(off == 3)
                {
                    PriceWorker = 200000;
                    WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[2];
                    for(int i = 0; i < 5; i++)
                    {
                        BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[2];
                    }
                    SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[2];
                }
                if(off == 4)
                {
                    PriceWorker = 250000;
                    WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[3];
                    for(int i = 0; i < 5; i++)
                    {
                        BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[3];
                    }
                    SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[3];
                }
                if(off == 5)
                {
                    PriceWorker = 300000;
                    WorkerNow.GetComponent<Image>().sprite = NowWorkerSprites[4];
                    for(int i = 0; i < 5; i++)
                    {
                        BlockSellIm[i].GetComponent<Image>().sprite = BlockSellSprite[4];
                    }
                    SellWorkerBlock.GetComponent<Image>().sprite = SellWorkerBlockSprite[4];
                }         
                if(PriceWorker < 1000)
                {
                    PriceWorkerText.text = "$" + PriceWorker + "";
                }
                if(PriceWorker >= 1000 && PriceWorker < 1000000)
                {
                    if((PriceWorker / 100) % 10 > 0)
                    {
                        PriceWorkerText.text = "$" + PriceWorker / 1000 + "." + (PriceWorker / 100) % 10 + "K";
                    }
                    else
                    {
                        PriceWorkerText.text = "$" + PriceWorker / 1000 + "K";
                    }
                }
                workershop.SetActive(true);
                chooseflor1.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Closes the shop and the info panel and clears the sell covers. Resetting inf means the next
    /// OpenWorkerInfo call opens the panel again.
    /// </summary>
    public void ExitWorkerShop()
    {
        workershop.SetActive(false);
        infoWorkerPan.SetActive(false);
        for(int i = 0; i < 5; i++)
        {
            BlockSell[i].SetActive(false);
        }
        inf = 0;
    }
    
    /// <summary>
    /// Closes the time shop and leaves PriceTime as it is.
    /// </summary>
    public void ExitTimeShop()
    {
        timeshop.SetActive(false);
    }
    
    public void ExitUpgradesShop()
    {
        UpgradesShopPan.SetActive(false);
    }
    
    /// <summary>
    /// Sets PriceUpgrades, gives the eight images the floor's sprite, shows that floor's three
    /// percentages and opens the panel. Floors 2 to 5 must be bought first.
    /// </summary>
    public void OpenUpgradesShop()
    {   
        if(off == 1)
        {         
            if(off == 1)
            {
                // Upgrades cost 50K on floor 1, then 500K, 2M, 4M and 5M.
                PriceUpgrades = 50000;
                for(int i = 0; i < 8; i++)
                {
                    off123[i].GetComponent<Image>().sprite = off123Sprite[0];
                }
            }
            if(off == 2)
            {
                PriceUpgrades = 500000;
                for(int i = 0; i < 8; i++)
                {
                    off123[i].GetComponent<Image>().sprite = off123Sprite[1];
                }
            }
            if(off == 3)
            {
                PriceUpgrades = 2000000;
                for(int i = 0; i < 8; i++)
                {
                    off123[i].GetComponent<Image>().sprite = off123Sprite[2];
                }
            }
            if(off == 4)
            {
                PriceUpgrades = 4000000;
                for(int i = 0; i < 8; i++)
                {
                    off123[i].GetComponent<Image>().sprite = off123Sprite[3];
                }
            }
            if(off == 5)
            {
                PriceUpgrades = 5000000;
                for(int i = 0; i < 8; i++)
                {
                    off123[i].GetComponent<Image>().sprite = off123Sprite[4];
                }
            }
            // Sale is shown with a minus because it lowers that floor's level prices through
            // xPrice.
            UpgradesProfitNow.text = "+" + UpgradesProfit[off - 1] + "%";
            UpgradesSaleNow.text = "-" + UpgradesSale[off - 1] + "%";
            UpgradesChanceNow.text = UpgradesChance[off - 1] + "%";
            UpgradesShopPan.SetActive(true);
            chooseflor2.SetActive(false);
        }
        else
        {
            // Same bought-floor check as the other shops. Floor 1 never reaches this branch.
            if(UnlockFloor[off - 2] == 1)
            {
                if(off == 1)
                {
                    PriceUpgrades = 50000;
                    for(int i = 0; i < 8; i++)
                    {
                        off123[i].GetComponent<Image>().sprite = off123Sprite[0];
                    }
                }
                if(off == 2)
                {
                    PriceUpgrades = 500000;
                    for(int i = 0; i < 8; i++)
                    {
                        off123[i].GetComponent<Image>().sprite = off123Sprite[1];
                    }
                }
                if(off == 3)
                {
                    PriceUpgrades = 2000000;
                    for(int i = 0; i < 8; i++)
                    {
                        off123[i].GetComponent<Image>().sprite = off123Sprite[2];
                    }
                }
                if(off == 4)
                {
                    PriceUpgrades = 4000000;
                    for(int i = 0; i < 8; i++)
                    {
                        off123[i].GetComponent<Image>().sprite = off123Sprite[3];
                    }
                }
                if(off == 5)
                {
                    PriceUpgrades = 5000000;
                    for(int i = 0; i < 8; i++)
                    {
                        off123[i].GetComponent<Image>().sprite = off123Sprite[4];
                    }
                }
                UpgradesProfitNow.text = "+" + UpgradesProfit[off - 1] + "%";
                UpgradesSaleNow.text = "-" + UpgradesSale[off - 1] + "%";
                UpgradesChanceNow.text = UpgradesChance[off - 1] + "%";
                UpgradesShopPan.SetActive(true);
                chooseflor2.SetActive(false);
            }
        }
    }
    
    /// <summary>
    /// Free profit upgrade. With DonateCheck == 1 it is granted at once. Otherwise a rewarded video
    /// is shown, and HandleShowResult grants it using reward = 1.
    /// </summary>
    public void BuyUpgradeProfitR()
    {  
        // reward must be set before Show, since the callback reads it to decide what to give.
        reward = 1;
        if(Donate.DonateCheck == 1)    
        {
            // Same cap and step as BuyUpgradeProfit, with no cost. At the cap nothing changes.
            if(UpgradesProfit[off - 1] < 125)
            {
                UpgradesProfit[off - 1] = UpgradesProfit[off - 1] + 5;
                UpgradesProfitNow.text = "+" + UpgradesProfit[off - 1] + "%";
            }
        }
        else
        {
            // When no ad is ready, nothing is shown and nothing is granted, but reward keeps the
            // code set above.
            if(Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult};
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }   
    /// <summary>
    /// Free sale upgrade (+2%). It is granted directly or through the ad callback with
    /// reward = 2.
    /// </summary>
    public void BuyUpgradeSaleR()
    {
        reward = 2;
        if(Donate.DonateCheck == 1)
        {
            // Same cap and step as BuyUpgradeSale, with no cost.
            if(UpgradesSale[off - 1] < 50)
            {
                UpgradesSale[off - 1] = UpgradesSale[off - 1] + 2;
                UpgradesSaleNow.text = "-" + UpgradesSale[off - 1] + "%";
            }
        }
        else
        {
            if(Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult};
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    /// <summary>
    /// Free chance upgrade (+1%). It is granted directly or through the ad callback with
    /// reward = 3.
    /// </summary>
    public void BuyUpgradeChanceR()
    {  
        reward = 3;
        if(Donate.DonateCheck == 1)
        {
            // Same cap and step as BuyUpgradeChance, with no cost.
            if(UpgradesChance[off - 1] < 25)
            {
                UpgradesChance[off - 1] = UpgradesChance[off - 1] + 1;
                UpgradesChanceNow.text = UpgradesChance[off - 1] + "%";
            }
        }
        else
        {
            if(Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult};
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    
    /// <summary>
    /// Charges PriceUpgrades and adds 5 to the current floor's profit percentage, up to 125.
    /// PriceUpgrades comes from the last OpenUpgradesShop call, while the floor comes from off at
    /// the time of this call.
    /// </summary>
    public void BuyUpgradeProfit()
    {
        if(Home.score >= PriceUpgrades)
        {
            if(UpgradesProfit[off - 1] < 125)
            {
                // The cap is checked before charging, so a capped upgrade costs nothing.
                Home.score = Home.score - PriceUpgrades;
                UpgradesProfit[off - 1] = UpgradesProfit[off - 1] + 5;
                UpgradesProfitNow.text = "+" + UpgradesProfit[off - 1] + "%";
            }
        }
    }   
    /// <summary>
    /// Adds 2 to the sale percentage, up to 50. Each step lowers that floor's level prices by 2%
    /// through xPrice.
    /// </summary>
    public void BuyUpgradeSale()
    {
        if(Home.score >= PriceUpgrades)
        {
            if(UpgradesSale[off - 1] < 50)
            {
                Home.score = Home.score - PriceUpgrades;
                UpgradesSale[off - 1] = UpgradesSale[off - 1] + 2;
                UpgradesSaleNow.text = "-" + UpgradesSale[off - 1] + "%";
            }
        }
    } 
    /// <summary>
    /// Adds 1 to the chance percentage, up to 25. The value is the number of the 99 possible rolls
    /// in Upgrade1 to Upgrade5 that give a double level.
    /// </summary>
    public void BuyUpgradeChance()
    {
        if(Home.score >= PriceUpgrades)
        {
            if(UpgradesChance[off - 1] < 25)
            {
                Home.score = Home.score - PriceUpgrades;
                UpgradesChance[off - 1] = UpgradesChance[off - 1] + 1;
                UpgradesChanceNow.text = UpgradesChance[off - 1] + "%";
            }
        }
    }
    
    /// <summary>
    /// Slot selectors: each sets worker to a value from 1 to 5, which is combined with off to form
    /// the Worker index.
    /// </summary>
    public void Worker1()
    {
        worker = 1;
    }
    public void Worker2()
    {
        worker = 2;
    }
    public void Worker3()
    {
        worker = 3;
    }
    public void Worker4()
    {
        worker = 4;
    }
    public void Worker5()
    {
        worker = 5;
    }
    
    /// <summary>
    /// Opens the info panel for the selected slot when the slot holds a worker and the panel is
    /// closed, and otherwise closes it. With off = 2 and worker = 3 it reads Worker[2 * 5 - 6 + 3],
    /// which is Worker[7]. It sets PriceSell from PriceWorker by grade and shows BlockSell over
    /// every slot except the selected one.
    /// </summary>
    public void OpenWorkerInfo()
    {
        if(Worker[off * 5 - 6 + worker] > 0 && inf % 2 == 0)
        {
            for(int i = 0; i < 5; i++)
            {
                BlockSell[i].SetActive(true);
            }
            BlockSell[worker - 1].SetActive(false);
            if(Worker[off * 5 - 6 + worker] == 1)
            {
                // Sell prices by grade: grade 1 gets a quarter of PriceWorker, grade 2 the full
                // price, grade 3 twice and grade 4 four times. On floor 2 a grade 1 worker sells
                // for 150000 / 4 = 37500, shown as $37.5K.
                PriceSell = PriceWorker / 4;
                InfoWorker.GetComponent<Image>().sprite = InfoWorkeSprite[0];
                ColourWorker.GetComponent<Image>().sprite = InfoWorkeSprite[4];
            }
            if(Worker[off * 5 - 6 + worker] == 2)
            {
                PriceSell = PriceWorker;
                InfoWorker.GetComponent<Image>().sprite = InfoWorkeSprite[1];
                ColourWorker.GetComponent<Image>().sprite = InfoWorkeSprite[5];
            }
            if(Worker[off * 5 - 6 + worker] == 3)
            {
                PriceSell = PriceWorker * 2;
                InfoWorker.GetComponent<Image>().sprite = InfoWorkeSprite[2];
                ColourWorker.GetComponent<Image>().sprite = InfoWorkeSprite[6];
            }
            if(Worker[off * 5 - 6 + worker] == 4)
            {
                PriceSell = PriceWorker * 4;
                InfoWorker.GetComponent<Image>().sprite = InfoWorkeSprite[3];
                ColourWorker.GetComponent<Image>().sprite = InfoWorkeSprite[7];
            }
            // Same plain, K and M format as the shop prices. A grade 4 worker on floor 5 sells for
            // 1200000, shown as $1.2M.
            if(PriceSell < 1000)
            {
                PriceSellText.text = "$" + PriceSell + "";
            }
            if(PriceSell >= 1000 && PriceSell < 1000000)
            {
                if((PriceSell / 100) % 10 > 0)
                {
                    PriceSellText.text = "$" + PriceSell / 1000 + "." + (PriceSell / 100) % 10 + "K";
                }
                else
                {
                    PriceSellText.text = "$" + PriceSell / 1000 + "K";
                }
            }
            if(PriceSell >= 1000000 && PriceSell < 1000000000)
            {
                if((PriceSell / 100000) % 10 > 0)
                {
                    PriceSellText.text = "$" + PriceSell / 1000000 + "." + (PriceSell / 100000) % 10 + "M";
                }
                else
                {
                    PriceSellText.text = "$" + PriceSell / 1000000 + "M";
                }
            }
            // Marks the panel as open, so the next call for any slot closes it.
            infoWorkerPan.SetActive(true);
            inf = 1;
        }
        else
        {
            // Reached on a second press and also for an empty slot, so tapping an empty slot
            // closes an open panel.
            infoWorkerPan.SetActive(false);
            for(int i = 0; i < 5; i++)
            {
                BlockSell[i].SetActive(false);
                inf = 0;
            }
        }
    }
    
    /// <summary>
    /// Pays PriceSell, empties the slot given by off and worker, and closes the panel. It relies on
    /// OpenWorkerInfo having just set PriceSell for this same slot.
    /// </summary>
    public void SellWorker()
    {
        Home.score = Home.score + PriceSell;
        // Setting the slot to 0 takes effect in Update on the next frame: the worker's profit
        // bonus is gone, the slot image returns to empty and the sell block lifts.
        Worker[off * 5 - 6 + worker] = 0;
        infoWorkerPan.SetActive(false);
        for(int i = 0; i < 5; i++)
        {
            BlockSell[i].SetActive(false);
        }
        inf = 0;
    }
    
    /// <summary>
    /// Free worker draw. With DonateCheck == 1 it is drawn at once. Otherwise it is drawn in the ad
    /// callback with reward = 4.
    /// </summary>
    public void BuyWorkerR()
    {
        reward = 4; 
        if(Donate.DonateCheck == 1)
        {  
            // Unity's int Random.Range excludes the upper bound, so randWorker is 1 to 99. Grades
            // come out as 70, 15, 10 and 4 of those 99 values.
            randWorker = UnityEngine.Random.Range(1, 100);
            // The grade goes into the first empty slot of the current floor. When no slot is
            // empty, the loop stores nothing, but the reveal still shows the grade.
            if(randWorker <= 70)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 1;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[0];
            }
            if(randWorker > 70 && randWorker <= 85)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 2;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[1];
            }
            if(randWorker > 85 && randWorker <= 95)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 3;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[2];
            }
            if(randWorker > 95 && randWorker <= 100)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 4;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[3];
            }
            // Swaps the closed case for the revealed one and shows the accept button.
            // AcceptWorker1 reverses this.
            CaseWorker.SetActive(false);
            OpenCaseWorker.SetActive(true);
            AcceptWorker.SetActive(true);
            BlockForAccept.SetActive(true);
        }
        else
        {
            // Without an ad ready, the button does nothing.
            if(Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult};
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    
    /// <summary>
    /// Paid draw: charges PriceWorker, then rolls, fills a slot and shows the reveal in the same
    /// way as the free draw.
    /// </summary>
    public void BuyWorker()
    {  
        if(Home.score >= PriceWorker)
        {
            Home.score = Home.score - PriceWorker;
            randWorker = UnityEngine.Random.Range(1, 100);
            // Grade bands: rolls of 70 and below give grade 1, 71 to 85 give grade 2, 86 to 95
            // give grade 3, and 96 to 99 give grade 4. For example, a roll of 50 gives grade 1 and
            // a roll of 90 gives grade 3.
            if(randWorker <= 70)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 1;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[0];
            }
            if(randWorker > 70 && randWorker <= 85)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 2;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[1];
            }
            if(randWorker > 85 && randWorker <= 95)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 3;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[2];
            }
            if(randWorker > 95 && randWorker <= 100)
            {
                for(int i = (off * 5) - 5; i < off * 5; i++)
                {
                    if(Worker[i] == 0)
                    {
                        Worker[i] = 4;
                        break;
                    }
                }
                OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[3];
            }
            // The covers stay up until AcceptWorker1 is pressed.
            CaseWorker.SetActive(false);
            OpenCaseWorker.SetActive(true);
            AcceptWorker.SetActive(true);
            BlockForAccept.SetActive(true);
        }
    }
    
    /// <summary>
    /// Closes the reveal and shows the closed case again, ready for the next draw.
    /// </summary>
    public void AcceptWorker1()
    {
        CaseWorker.SetActive(true);
        OpenCaseWorker.SetActive(false);
        AcceptWorker.SetActive(false);
        BlockForAccept.SetActive(false);
    }
    
    /// <summary>
    /// Free timer cut of 1 second for floor off, down to that floor's limit. It is granted directly
    /// or in the ad callback with reward = 5.
    /// </summary>
    public void BuyTimeR()
    {
        reward = 5; 
        if(Donate.DonateCheck == 1)
        {
            // Each floor checks both its number and its minimum, so a call at the minimum, or for
            // a floor without a matching case, changes nothing.
            if(off == 1 && Time[0] > 1)
            {
                Time[0] = Time[0] - 1;
                NowTime.text = Time[0] + "S";
                if(Time[0] == 1)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                }
                // The countdown restarts at the new length, so the running cycle starts over
                // without a payout.
                TimeForSec1 = Time[0];
            }
            if(off == 2 && Time[1] > 10)
            {
                Time[1] = Time[1] - 1;
                NowTime.text = Time[1] + "S";
                if(Time[1] == 10)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                }
                TimeForSec2 = Time[1];
            }
            if(off == 3 && Time[2] > 30)
            {
                Time[2] = Time[2] - 1;
                NowTime.text = Time[2] + "S";
                if(Time[2] == 30)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                }
                TimeForSec3 = Time[2];
            }
            if(off == 4 && Time[3] > 60)
            {
                Time[3] = Time[3] - 1;
                NowTime.text = Time[3] + "S";
                if(Time[3] == 60)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                }
                TimeForSec4 = Time[3];
            }
            if(off == 5 && Time[4] > 120)
            {
                Time[4] = Time[4] - 1;
                NowTime.text = Time[4] + "S";
                if(Time[4] == 120)
                {
                    PriceTimeText.text = "max";
                    BlockMaxTime.SetActive(true);
                    RTime.SetActive(true);
                    PriceTime = 0;
                }
                else
                {
                    BlockMaxTime.SetActive(false);
                    RTime.SetActive(false);
                }
                TimeForSec5 = Time[4];
            }
        }
        else
        {
            if(Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult};
                Advertisement.Show("rewardedVideo", options);
            }
        }
    }
    
    /// <summary>
    /// Paid cycle cut for floor off. While the cycle is above that floor's minimum, it charges
    /// PriceTime, shortens Time by one second, updates the label and the max covers, and restarts
    /// the live countdown.
    /// </summary>
    public void BuyTime()
    {
        // Each floor has its own block with its own index, minimum and countdown variable, and
        // only the block for the current off runs.
        if(off == 1)
        {
            if(Home.score >= PriceTime)
            {
                if(Time[0] > 1)
                {
                    // The charge comes after the minimum check, so a floor already at its minimum
                    // costs nothing.
                    Home.score = Home.score - PriceTime;
                    Time[0] = Time[0] - 1;
                    NowTime.text = Time[0] + "S";
                    if(Time[0] == 1)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    // The countdown restarts at the new length. A floor 1 cycle of 5 with 2
                    // seconds left becomes a full 4-second cycle.
                    TimeForSec1 = Time[0];
                }
            }
        }
        // Floor 2: minimum of 10 seconds, restarting TimeForSec2.
        if(off == 2)
        {
            if(Home.score >= PriceTime)
            {
                if(Time[1] > 10)
                {
                    Home.score = Home.score - PriceTime;
                    Time[1] = Time[1] - 1;
                    NowTime.text = Time[1] + "S";
                    if(Time[1] == 10)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec2 = Time[1];
                }
            }
        }
        // Floor 3: minimum of 30 seconds, restarting TimeForSec3.
        if(off == 3)
        {
            if(Home.score >= PriceTime)
            {
                if(Time[2] > 30)
                {
                    Home.score = Home.score - PriceTime;
                    Time[2] = Time[2] - 1;
                    NowTime.text = Time[2] + "S";
                    if(Time[2] == 30)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec3 = Time[2];
                }
            }
        }
        // Floor 4: minimum of 60 seconds, restarting TimeForSec4.
        if(off == 4)
        {
            if(Home.score >= PriceTime)
            {
                if(Time[3] > 60)
                {
                    Home.score = Home.score - PriceTime;
                    Time[3] = Time[3] - 1;
                    NowTime.text = Time[3] + "S";
                    if(Time[3] == 60)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec4 = Time[3];
                }
            }
        }
        // Floor 5: minimum of 120 seconds, restarting TimeForSec5.
        if(off == 5)
        {
            if(Home.score >= PriceTime)
            {
                if(Time[4] > 120)
                {
                    Home.score = Home.score - PriceTime;
                    Time[4] = Time[4] - 1;
                    NowTime.text = Time[4] + "S";
                    if(Time[4] == 120)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec5 = Time[4];
                }
            }
        }
    }
    
    /// <summary>
    /// Level upgrade for floor 1. It charges profit1 × plus1 × xPrice[0] and raises the level by
    /// one, or by two when chan is at most UpgradesChance[0]. Each step adds 10 to profit1 below
    /// level 9, 100 from level 9 to 23 and 336 from level 24, judged by the level before that step.
    /// </summary>
    public void Upgrade1()
    {
        if(Home.score >= (long)(profit1 * plus1 * xPrice[0]))
        {
            if(lvl1 < 49)
            {
                Home.score = Home.score - (long)(profit1 * plus1 * xPrice[0]);
                // chan runs from 1 to 99. An UpgradesChance of 0 never gives a double step, and 25
                // gives one on 25 of the 99 rolls.
                chan = UnityEngine.Random.Range(1, 100);
                // The lvl1 != 48 check keeps a double step from passing level 49. From level 8, a
                // double step adds 10 and then 100, because the second step is judged at level 9.
                if(chan <= UpgradesChance[0] && lvl1 != 48)
                {   
                    if(lvl1 < 9)
                    {
                        profit1 = profit1 + 10;
                    }
                    if(lvl1 < 24 && lvl1 >= 9)
                    {
                        profit1 = profit1 + 100;
                    }
                    if(lvl1 >= 24)
                    {
                        profit1 = profit1 + 336;
                    }
                    // The second step runs the same bands again at the new level.
                    lvl1 = lvl1 + 1;
                    if(lvl1 < 9)
                    {
                        profit1 = profit1 + 10;
                    }
                    if(lvl1 < 24 && lvl1 >= 9)
                    {
                        profit1 = profit1 + 100;
                    }
                    if(lvl1 >= 24)
                    {
                        profit1 = profit1 + 336;
                    }
                    lvl1 = lvl1 + 1;
                }
                else
                {
                    // Single step: one band increment and one level.
                    if(lvl1 < 9)
                    {
                        profit1 = profit1 + 10;
                    }
                    if(lvl1 < 24 && lvl1 >= 9)
                    {
                        profit1 = profit1 + 100;
                    }
                    if(lvl1 >= 24)
                    {
                        profit1 = profit1 + 336;
                    }
                    lvl1 = lvl1 + 1;
                }
            }
        }
    }    
    /// <summary>
    /// Same for floor 2, with steps of 1000, 2000 and 4040 and price factor plus2.
    /// </summary>
    public void Upgrade2()
    {
        if(Home.score >= (long)(profit2 * plus2 * xPrice[1]))
        {
            if(lvl2 < 49)
            {
                // Price example: profit2 = 5000 at level 3, with plus2 = 2 and no sale, costs
                // 10000. A single step then makes profit2 6000.
                Home.score = Home.score - (long)(profit2 * plus2 * xPrice[1]);
                chan = UnityEngine.Random.Range(1, 100);
                if(chan <= UpgradesChance[1] && lvl2 != 48)
                {
                    if(lvl2 < 9)
                    {
                        profit2 = profit2 + 1000;
                    }
                    if(lvl2 < 24 && lvl2 >= 9)
                    {
                        profit2 = profit2 + 2000;
                    }
                    if(lvl2 >= 24)
                    {
                        profit2 = profit2 + 4040;
                    }
                    lvl2 = lvl2 + 1;
                    if(lvl2 < 9)
                    {
                        profit2 = profit2 + 1000;
                    }
                    if(lvl2 < 24 && lvl2 >= 9)
                    {
                        profit2 = profit2 + 2000;
                    }
                    if(lvl2 >= 24)
                    {
                        profit2 = profit2 + 4040;
                    }
                    lvl2 = lvl2 + 1;
                }
                else
                {
                    if(lvl2 < 9)
                    {
                        profit2 = profit2 + 1000;
                    }
                    if(lvl2 < 24 && lvl2 >= 9)
                    {
                        profit2 = profit2 + 2000;
                    }
                    if(lvl2 >= 24)
                    {
                        profit2 = profit2 + 4040;
                    }
                    lvl2 = lvl2 + 1;
                }
            }
        }
    }    
    /// <summary>
    /// Same for floor 3, with steps of 5000, 7000 and 14000 and price factor plus3.
    /// </summary>
    public void Upgrade3()
    {
        if(Home.score >= (long)(profit3 * plus3 * xPrice[2]))
        {
            if(lvl3 < 49)
            {
                Home.score = Home.score - (long)(profit3 * plus3 * xPrice[2]);
                chan = UnityEngine.Random.Range(1, 100);
                if(chan <= UpgradesChance[2] && lvl3 != 48)
                {
                    if(lvl3 < 9)
                    {
                        profit3 = profit3 + 5000;
                    }
                    if(lvl3 < 24 && lvl3 >= 9)
                    {
                        profit3 = profit3 + 7000;
                    }
                    if(lvl3 >= 24)
                    {
                        profit3 = profit3 + 14000;
                    }
                    lvl3 = lvl3 + 1;
                    if(lvl3 < 9)
                    {
                        profit3 = profit3 + 5000;
                    }
                    if(lvl3 < 24 && lvl3 >= 9)
                    {
                        profit3 = profit3 + 7000;
                    }
                    if(lvl3 >= 24)
                    {
                        profit3 = profit3 + 14000;
                    }
                    lvl3 = lvl3 + 1;
                }
                else
                {
                    if(lvl3 < 9)
                    {
                        profit3 = profit3 + 5000;
                    }
                    if(lvl3 < 24 && lvl3 >= 9)
                    {
                        profit3 = profit3 + 7000;
                    }
                    if(lvl3 >= 24)
                    {
                        profit3 = profit3 + 14000;
                    }
                    lvl3 = lvl3 + 1;
                }
            }
        }
    }
    
    /// <summary>
    /// Same for floor 4, with steps of 10000, 20000 and 44400 and price factor plus4.
    /// </summary>
    public void Upgrade4()
    {
        if(Home.score >= (long)(profit4 * plus4 * xPrice[3]))
        {
            if(lvl4 < 49)
            {
                Home.score = Home.score - (long)(profit4 * plus4 * xPrice[3]);
                chan = UnityEngine.Random.Range(1, 100);
                if(chan <= UpgradesChance[3] && lvl4 != 48)
                {
                    if(lvl4 < 9)
                    {
                        profit4 = profit4 + 10000;
                    }
                    if(lvl4 < 24 && lvl4 >= 9)
                    {
                        profit4 = profit4 + 20000;
                    }
                    if(lvl4 >= 24)
                    {
                        profit4 = profit4 + 44400;
                    }
                    lvl4 = lvl4 + 1;
                    if(lvl4 < 9)
                    {
                        profit4 = profit4 + 10000;
                    }
                    if(lvl4 < 24 && lvl4 >= 9)
                    {
                        profit4 = profit4 + 20000;
                    }
                    if(lvl4 >= 24)
                    {
                        profit4 = profit4 + 44400;
                    }
                    lvl4 = lvl4 + 1;
                }
                else
                {
                    if(lvl4 < 9)
                    {
                        profit4 = profit4 + 10000;
                    }
                    if(lvl4 < 24 && lvl4 >= 9)
                    {
                        profit4 = profit4 + 20000;
                    }
                    if(lvl4 >= 24)
                    {
                        profit4 = profit4 + 44400;
                    }
                    lvl4 = lvl4 + 1;
                }
            }
        }
    }
    
    /// <summary>
    /// Same for floor 5, with steps of 50000, 100000 and 242000 and price factor plus5.
    /// </summary>
    public void Upgrade5()
    {
        if(Home.score >= (long)(profit5 * plus5 * xPrice[4]))
        {
            if(lvl5 < 49)
            {
                // The score is reduced by the truncated price, the same value the cover in Update
                // compares against.
                Home.score = Home.score - (long)(profit5 * plus5 * xPrice[4]);
                chan = UnityEngine.Random.Range(1, 100);
                if(chan <= UpgradesChance[4] && lvl5 != 48)
                {
                    if(lvl5 < 9)
                    {
                        profit5 = profit5 + 50000;
                    }
                    if(lvl5 < 24 && lvl5 >= 9)
                    {
                        profit5 = profit5 + 100000;
                    }
                    if(lvl5 >= 24)
                    {
                        profit5 = profit5 + 242000;
                    }
                    lvl5 = lvl5 + 1;
                    if(lvl5 < 9)
                    {
                        profit5 = profit5 + 50000;
                    }
                    if(lvl5 < 24 && lvl5 >= 9)
                    {
                        profit5 = profit5 + 100000;
                    }
                    if(lvl5 >= 24)
                    {
                        profit5 = profit5 + 242000;
                    }
                    lvl5 = lvl5 + 1;
                }
                else
                {
                    if(lvl5 < 9)
                    {
                        profit5 = profit5 + 50000;
                    }
                    if(lvl5 < 24 && lvl5 >= 9)
                    {
                        profit5 = profit5 + 100000;
                    }
                    if(lvl5 >= 24)
                    {
                        profit5 = profit5 + 242000;
                    }
                    lvl5 = lvl5 + 1;
                }
            }
        }
    }
    
    /// <summary>
    /// Unity Ads callback. A reward is given only when the video finished; skipped or failed ads
    /// give nothing. reward picks what is given, and off is read at callback time, so a floor
    /// change during the ad moves the reward to the new floor.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if(result == ShowResult.Finished)
        {
            // Codes 1 to 3 repeat the free percentage upgrades on the current floor, with the same
            // caps and steps.
            if(reward == 1)
            {
                if(UpgradesProfit[off - 1] < 125)
                {
                    UpgradesProfit[off - 1] = UpgradesProfit[off - 1] + 5;
                    UpgradesProfitNow.text = "+" + UpgradesProfit[off - 1] + "%";
                }
            }
            if(reward == 2)
            {
                if(UpgradesSale[off - 1] < 50)
                {
                    UpgradesSale[off - 1] = UpgradesSale[off - 1] + 2;
                    UpgradesSaleNow.text = "-" + UpgradesSale[off - 1] + "%";
                }
            }
            if(reward == 3)
            {
                if(UpgradesChance[off - 1] < 25)
                {
                    UpgradesChance[off - 1] = UpgradesChance[off - 1] + 1;
                    UpgradesChanceNow.text = UpgradesChance[off - 1] + "%";
                }
            }
            // Code 4 repeats the free worker draw, slot fill and reveal.
            if(reward == 4)
            {  
                // The roll is made here, after the ad has finished, not when the button was
                // pressed.
                randWorker = UnityEngine.Random.Range(1, 100);
                if(randWorker <= 70)
                {
                    for(int i = (off * 5) - 5; i < off * 5; i++)
                    {
                        if(Worker[i] == 0)
                        {
                            Worker[i] = 1;
                            break;
                        }
                    }
                    OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[0];
                }
                if(randWorker > 70 && randWorker <= 85)
                {
                    for(int i = (off * 5) - 5; i < off * 5; i++)
                    {
                        if(Worker[i] == 0)
                        {
                            Worker[i] = 2;
                            break;
                        }
                    }
                    OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[1];
                }
                if(randWorker > 85 && randWorker <= 95)
                {
                    for(int i = (off * 5) - 5; i < off * 5; i++)
                    {
                        if(Worker[i] == 0)
                        {
                            Worker[i] = 3;
                            break;
                        }
                    }
                    OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[2];
                }
                if(randWorker > 95 && randWorker <= 100)
                {
                    for(int i = (off * 5) - 5; i < off * 5; i++)
                    {
                        if(Worker[i] == 0)
                        {
                            Worker[i] = 4;
                            break;
                        }
                    }
                    OpenCaseWorkerIm.GetComponent<Image>().sprite = OpenCaseWorkerSprite[3];
                }
                CaseWorker.SetActive(false);
                OpenCaseWorker.SetActive(true);
                AcceptWorker.SetActive(true);
                BlockForAccept.SetActive(true);
            }
            // Code 5 repeats the free one-second cut for the floor in off, including the restart
            // of that floor's countdown.
            if(reward == 5)
            {                
                // A floor already at its minimum when the ad finishes gets nothing, even though
                // the ad was watched.
                if(off == 1 && Time[0] > 1)
                {
                    Time[0] = Time[0] - 1;
                    NowTime.text = Time[0] + "S";
                    if(Time[0] == 1)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec1 = Time[0];
                }
                if(off == 2 && Time[1] > 10)
                {
                    Time[1] = Time[1] - 1;
                    NowTime.text = Time[1] + "S";
                    if(Time[1] == 10)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec2 = Time[1];
                }
                if(off == 3 && Time[2] > 30)
                {
                    Time[2] = Time[2] - 1;
                    NowTime.text = Time[2] + "S";
                    if(Time[2] == 30)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec3 = Time[2];
                }
                if(off == 4 && Time[3] > 60)
                {
                    Time[3] = Time[3] - 1;
                    NowTime.text = Time[3] + "S";
                    if(Time[3] == 60)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec4 = Time[3];
                }
                if(off == 5 && Time[4] > 120)
                {
                    Time[4] = Time[4] - 1;
                    NowTime.text = Time[4] + "S";
                    if(Time[4] == 120)
                    {
                        PriceTimeText.text = "max";
                        BlockMaxTime.SetActive(true);
                        RTime.SetActive(true);
                        PriceTime = 0;
                    }
                    else
                    {
                        BlockMaxTime.SetActive(false);
                        RTime.SetActive(false);
                    }
                    TimeForSec5 = Time[4];
                }
            }
        }
    }
}
