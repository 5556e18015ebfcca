/*
 * Drives a multi-page game-making minigame whose progress is kept in static fields, so Start can
 * reopen the saved page and click progress after a scene reload. Page 0 charges 5000 from
 * Home.score. Page 1 picks 0 to 5 advertising steps at 2500 each. Pages 2 to 4 fill the
 * programming, design and music image sequences by clicking. Page 5 counts down creation clicks
 * that roll quality points against the School skill levels. Page 6 shows the result until
 * AcceptProfit pays it out and returns to page 0. Update redraws the profit estimate and the
 * purchase locks each frame and advances tutorial and story state.
 */
using UnityEngine;
using TMPro;

public class GameDev : MonoBehaviour
{
    /// <summary>
    /// One panel per stage, indexed by the static page value 0 to 6.
    /// </summary>
    public GameObject[] Pages = new GameObject[7];
    public GameObject Block1;
    public GameObject BlockNext;
    /// <summary>
    /// Markers for the creation cycle: OK[0] marks the start step, and OK[1] to OK[3] mark a
    /// successful design, music or programming roll.
    /// </summary>
    public GameObject[] OK = new GameObject[4];

    /// <summary>
    /// Image sequences revealed one per click. Their lengths, 46, 67 and 96, are the counts the
    /// click handlers compare against.
    /// </summary>
    public GameObject[] MakingDesign = new GameObject[46];
    public GameObject[] ProgramCoding = new GameObject[67];
    public GameObject[] MusicRecording = new GameObject[96];

    public GameObject Main;

    public GameObject HowPan;

    int randOK;

    public TextMeshProUGUI AdvText, PriceAdvText, clickCreText, Profit;
    public TextMeshProUGUI dfinish, pfinish, mfinish;
    public static int FinishClick;
    public static int page;
    public static int Adv;
    /// <summary>
    /// OKprog, OKdesign and OKmusic count the successful rolls in the current game and feed the
    /// profit formula. clickCreation is the number of creation clicks left.
    /// </summary>
    public static int OKprog, OKdesign, OKmusic, clickCreation;
    /// <summary>
    /// Current step of the four-step creation cycle, 0 to 3.
    /// </summary>
    public static int checkOK;
    public static int MusicClick, DesignClick, ProgClick;
    /// <summary>
    /// Number of games finished, capped at 10 by AcceptProfit. The story unlock in Update needs at
    /// least 5.
    /// </summary>
    public static int CreationGame;

    // Start is called before the first frame update
    void Start()
    {
        Pages[page].SetActive(true);

        AdvText.text = $"{Adv}";
        PriceAdvText.text = $"${2500 * Adv}";
        pfinish.text = $"{OKprog}";
        dfinish.text = $"{OKdesign}";
        mfinish.text = $"{OKmusic}";
        clickCreText.text = $"{clickCreation}";
        // Restores click progress to match the click handlers: after n clicks, element 0 is hidden
        // and elements 1 to n-1 are shown.
        if (ProgClick > 0)
        {
            ProgramCoding[0].SetActive(false);
            for (int i = 1; i < ProgClick; i++)
            {
                ProgramCoding[i].SetActive(true);
            }
        }
        if (DesignClick > 0)
        {
            MakingDesign[0].SetActive(false);
            for (int i = 1; i < DesignClick; i++)
            {
                MakingDesign[i].SetActive(true);
            }
        }
        if (MusicClick > 0)
        {
            MusicRecording[0].SetActive(false);
            for (int i = 1; i < MusicClick; i++)
            {
                MusicRecording[i].SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Tutorial steps 15, 17 and 19 keep the first page and the main panel open.
        if (LeftAndRight.TutNow == 15)
        {
            Pages[0].SetActive(true);
            Main.SetActive(true);
        }
        if (LeftAndRight.TutNow == 17)
        {
            Pages[0].SetActive(true);
            Main.SetActive(true);
        }
        if (LeftAndRight.TutNow == 19)
        {
            Pages[0].SetActive(true);
            Main.SetActive(true);
        }
        // Profit is (2 + Adv) * (25 + successful rolls) * 1000, raised by
        // Pelmseh.NowProcentGameDev percent; AcceptProfit pays the same expression. Below 1000,
        // the text shows the product before the percentage is applied. Example: Adv 2, three rolls
        // and 10 percent give 4 * 28 * 1000 = 112000, then 123200.
        if (((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 < 1000)
        {
            Profit.text = $"${(2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000}";
        }
        if ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 >= 1000) && ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100) < 1000000))
        {
            // Dividing by 100 and taking % 10 gives the tenths digit of the thousands. For 123200,
            // 123200 / 100 = 1232, so the digit is 2 and the text reads $123.2K. When the digit is
            // 0, the decimal part is dropped.
            if ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 100) % 10 > 0)
            {
                Profit.text = $"${((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100) / 1000)}" + "." + ($"{(((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 100) % 10}")+"K";
            }
            else
            {
                Profit.text = $"${((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 1000))}" + "K";
            }
        }
        if ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 >= 1000000) && ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100) < 1000000000))
        {
            // Same scheme for millions, with the tenths digit taken at the 100000 place. At a
            // billion or more no branch matches, so the text keeps its last value.
            if ((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 100000) % 10 > 0)
            {
                Profit.text = $"${((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100) / 1000000)}" + "." + ($"{(((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 100000) % 10}") + "M";
            }
            else
            {
                Profit.text = $"${((((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100 / 1000000))}" + "M";
            }
        }
        
        // This lock follows the 5000 entry cost that FirstPageBuy charges.
        if (Home.score >= 5000)
        {
            Block1.SetActive(false);
        }
        else
        {
            Block1.SetActive(true);
        }
        // BlockNext stays shown while the balance is below the advertising cost that NextAdv
        // deducts.
        if (Home.score >= Adv * 2500)
        {
            BlockNext.SetActive(false);
        }
        else
        {
            BlockNext.SetActive(true);
        }
        // The unlockPart < 4 test makes this fire once, moving the story to part 4 and the
        // tutorial to step 20.
        if(School.programming == 100 && School.design == 100 && School.music == 100 && Story.unlockPart < 4 && CreationGame >= 5)
        {
            Story.unlockPart = 4;
            LeftAndRight.TutNow = 20;
        }
    }

    public void how()
    {
        HowPan.SetActive(true);
    }
    public void BackHow()
    {
        HowPan.SetActive(false);
    }

    /// <summary>
    /// Pays the same profit that Update displays. It then clears this game's rolls and advertising
    /// and returns to page 0 with the panel closed.
    /// </summary>
    public void AcceptProfit()
    {
        Home.score += (((2 + Adv) * (25 + OKdesign + OKprog + OKmusic) * 1000) * (100 + Pelmseh.NowProcentGameDev) / 100);
        OKprog = 0;
        OKdesign = 0;
        OKmusic = 0;
        Adv = 0;
        AdvText.text = $"{Adv}";
        PriceAdvText.text = $"${2500 * Adv}";
        page = 0;
        Pages[6].SetActive(false);
        Main.SetActive(false);
        if (CreationGame < 10)
        {
            CreationGame++;
        }
    }

    /// <summary>
    /// Each click runs one step of a four-step cycle: step 0 shows the start marker, and steps 1 to
    /// 3 roll design, music and programming. Random.Range on ints excludes its upper bound, so the
    /// roll is 1 to 99 and succeeds when it is at most the skill level. A skill of 40 succeeds on
    /// 40 of the 99 possible values.
    /// </summary>
    public void GameCreation()
    {
        if (checkOK == 0)
        {
            OK[3].SetActive(false);
            OK[0].SetActive(true);
        }
        if(checkOK==1)
        {
            OK[0].SetActive(false);
            randOK = Random.Range(1, 100);
            if(randOK <= School.design)
            {
                OK[1].SetActive(true);
                OKdesign++;
            }
        }
        if(checkOK == 2)
        {
            OK[1].SetActive(false);
            randOK = Random.Range(1, 100);
            if (randOK <= School.music)
            {
                OK[2].SetActive(true);
                OKmusic++;
            }
        }
        if(checkOK == 3)
        {
            OK[2].SetActive(false);
            randOK = Random.Range(1, 100);
            if (randOK <= School.programming)
            {
                OK[3].SetActive(true);
                OKprog++;
            }
            // Set to -1 so the increment below wraps the cycle back to step 0.
            checkOK = -1;
        }
        checkOK++;
        clickCreation--;
        // When the countdown reaches 0, the result page opens with the final counts and the
        // countdown resets to 100 for the next game.
        if (clickCreation == 0)
        {
            pfinish.text = $"{OKprog}";
            dfinish.text = $"{OKdesign}";
            mfinish.text = $"{OKmusic}";
            Pages[6].SetActive(true);
            // Moves the tutorial from step 32 to step 19.
            if(LeftAndRight.TutNow == 32)
            {
                LeftAndRight.TutNow = 19;
            }
            Pages[5].SetActive(false);
            page = 6;
            clickCreation = 100;
            OK[3].SetActive(false);
        }
        clickCreText.text = $"{clickCreation}";
    }

    public void OpenDevPan()
    {
        Pages[0].SetActive(true);
        Main.SetActive(true);
        // Moves the tutorial from step 124 to step 15 when the panel opens.
        if(LeftAndRight.TutNow == 124)
        {
            LeftAndRight.TutNow = 15;
        }
    }

    public void ExitDevPan()
    {
        Main.SetActive(false);
        HowPan.SetActive(false);
    }

    /// <summary>
    /// The first click hides element 0 and each later click shows the next element. The click after
    /// the last element moves to page 5 and resets the sequence, so the 96 images take 97 clicks in
    /// all.
    /// </summary>
    public void clickMusicRec()
    {
        if (MusicClick == 0)
        {
            MusicRecording[MusicClick].SetActive(false);
            MusicClick++;
        }
        else if (MusicClick == 96)
        {
            Pages[5].SetActive(true);
            Pages[4].SetActive(false);
            page = 5;

            MusicRecording[0].SetActive(true);
            for (int i = 1; i < 96; i++)
            {
                MusicRecording[i].SetActive(false);
            }
            MusicClick = 0;
        }
        else
        {
            MusicRecording[MusicClick].SetActive(true);
            MusicClick++;
        }
    }
    /// <summary>
    /// Same pattern with 46 images leading to page 4, which takes 47 clicks in all.
    /// </summary>
    public void clickMakingDes()
    {
        if (DesignClick == 0)
        {
            MakingDesign[DesignClick].SetActive(false);
            DesignClick++;
        }
        else if (DesignClick == 46)
        {
            Pages[4].SetActive(true);
            Pages[3].SetActive(false);
            page = 4;

            MakingDesign[0].SetActive(true);
            for (int i = 1; i < 46; i++)
            {
                MakingDesign[i].SetActive(false);
            }
            DesignClick = 0;
        }
        else
        {
            MakingDesign[DesignClick].SetActive(true);
            DesignClick++;
        }
    }
    /// <summary>
    /// Same pattern with 67 images leading to page 3, which takes 68 clicks in all.
    /// </summary>
    public void clickProgramCod()
    {
        if (ProgClick == 0)
        {
            ProgramCoding[ProgClick].SetActive(false);
            ProgClick++;
        }
        else if (ProgClick == 67)
        {
            Pages[3].SetActive(true);
            Pages[2].SetActive(false);
            page = 3;

            ProgramCoding[0].SetActive(true);
            for (int i = 1; i < 67; i++)
            {
                ProgramCoding[i].SetActive(false);
            }
            ProgClick = 0;
        }
        else
        {
            ProgramCoding[ProgClick].SetActive(true);
            ProgClick++;
        }
    }

    /// <summary>
    /// Deducts the chosen advertising cost without a balance test of its own. Update hides
    /// BlockNext only when the balance covers this cost.
    /// </summary>
    public void NextAdv()
    {
        Home.score -= Adv * 2500;
        Pages[1].SetActive(false);
        Pages[2].SetActive(true);
        page = 2;
    }
    public void ReloadAdv()
    {
        Adv = 0;
        AdvText.text = $"{Adv}";
        PriceAdvText.text = $"$0";
    }
    /// <summary>
    /// Advertising is capped at 5 steps. For example, 3 steps shows 3 and a price of $7500.
    /// </summary>
    public void AdvPlus()
    {
        if (Adv < 5)
        {
            Adv++;
            AdvText.text = $"{Adv}";
            PriceAdvText.text = $"${2500 * Adv}";
        }
    }
    /// <summary>
    /// Charges the 5000 entry cost only when the balance covers it, then moves to page 1. Tutorial
    /// step 31 becomes step 17.
    /// </summary>
    public void FirstPageBuy()
    {
        if (Home.score >= 5000)
        {
            Home.score -= 5000;
            Pages[1].SetActive(true);
            Pages[0].SetActive(false);
            page = 1;
            if (LeftAndRight.TutNow == 31)
            {
                LeftAndRight.TutNow = 17;
            }
        }
    }
}
