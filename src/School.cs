/*
 * Runs the skill shop panel. Each frame, Update shows or hides the panel for tutorial steps,
 * formats the three item prices and greys out items the player cannot afford or that would push
 * maxskillpoints past 300. The Buy methods spend Home.score on skill points and raise the price
 * they used. The Up methods turn one unspent point into one level of design, music or programming.
 * BuyProfR grants five points at once for donors and otherwise through a rewarded ad, whose
 * HandleShowResult callback adds them. All counters and prices are static, so every instance
 * shares them.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;

public class School : MonoBehaviour
{
    /// <summary>
    /// R is only switched on, in Update, once one more professor purchase would pass the 300 cap.
    /// </summary>
    public GameObject SchoolPan, R;
    public string storeID = "YOUR_UNITY_GAME_ID";

    /// <summary>
    /// skillpoints is the unspent balance, which the Up methods lower. maxskillpoints counts points
    /// gained and is never lowered in this class, so it is the value the Buy methods and Update
    /// test against 300.
    /// </summary>
    public static int skillpoints;
    public static int maxskillpoints;
    public static int design;
    public static int music;
    public static int programming;
    /// <summary>
    /// Each purchase multiplies its own price and truncates the result to a long, e.g. a BookPrice
    /// of 1000 becomes (long)1020.0 = 1020.
    /// </summary>
    public static long BookPrice;
    public static long CoursePrice;
    public static long ProfPrice;
    public TextMeshProUGUI BookText, CourseText, ProfText, SkillText, MusicText, DesignText, ProgText;

    /// <summary>
    /// Index order differs between these arrays. Block is 0 = book, 1 = course and 2 = professor.
    /// BlockMax pairs 0 with the book, 2 with the course and 1 with the professor. BlockMax1 is 0 =
    /// programming, 1 = music and 2 = design.
    /// </summary>
    public GameObject[] BlockMax1 = new GameObject[3];
    public GameObject[] Block = new GameObject[3];
    public GameObject[] BlockMax = new GameObject[3];

    void Start()
    {

        Advertisement.Initialize(storeID, false);
    }

    void Update()
    {
        // Steps 11 and 12 reopen the panel every frame and step 20 closes it every frame, so
        // ExitSchoolPan has no lasting effect during those steps.
        if(LeftAndRight.TutNow == 11)
        {
            SchoolPan.SetActive(true);
        }
        if(LeftAndRight.TutNow == 12)
        {
            SchoolPan.SetActive(true);
        }
        if(LeftAndRight.TutNow == 20)
        {
            SchoolPan.SetActive(false);
        }
        
        // A skill's max marker appears once that skill reaches 100, and nothing here hides it
        // again.
        if(design == 100)
        {
            BlockMax1[2].SetActive(true);
        }
        if(music == 100)
        {
            BlockMax1[1].SetActive(true);
        }
        if(programming == 100)
        {
            BlockMax1[0].SetActive(true);
        }
        // A tier shows "max" when one more purchase would push maxskillpoints past 300, the same
        // limit its Buy method enforces. For example, at 296 the professor tier (296+5 = 301) is
        // maxed while the course (299) and book (297) tiers stay open.
        if(maxskillpoints+5 > 300)
        {
            ProfText.text = "max";
            Block[2].SetActive(false);
            BlockMax[1].SetActive(true);
            R.SetActive(true);
        }
        else
        {
            // Prices below 1000 print raw. From 1000 to 999999 they print in thousands with one
            // truncated decimal: 1250 gives 1250/1000 = 1 and 1250/100%10 = 2, so "1.2K", while
            // 3040 has digit 0 and prints "3K". At 1000000 or more no branch runs and the old text
            // stays.
            if (ProfPrice < 1000)
            {
                ProfText.text = "" + ProfPrice;
            }
            if (ProfPrice >= 1000 && ProfPrice < 1000000)
            {
                if(ProfPrice/100%10 > 0)
                {
                    ProfText.text = "" + ProfPrice/1000 + "." + ProfPrice/100%10 + "K";
                }
                else
                {
                    ProfText.text = "" + ProfPrice / 1000 + "K";
                }
                
            }
            // The cover is recomputed every frame, so the button unlocks as soon as the score
            // reaches the price.
            if (Home.score >= ProfPrice)
            {
                Block[2].SetActive(false);
            }
            else
            {
                Block[2].SetActive(true);
            }
        }
        if (maxskillpoints+3 > 300)
        {
            CourseText.text = "max";
            Block[1].SetActive(false);
            BlockMax[2].SetActive(true);
        }
        else
        {
            if (CoursePrice < 1000)
            {
                CourseText.text = "" + CoursePrice;
            }
            if (CoursePrice >= 1000 && CoursePrice < 1000000)
            {
                if(CoursePrice/100%10 > 0)
                {
                    CourseText.text = "" + CoursePrice / 1000 + "." + CoursePrice/100 % 10 + "K";
                }
                else
                {
                    CourseText.text = "" + CoursePrice / 1000 + "K";
                }
                
            }
            if (Home.score >= CoursePrice)
            {
                Block[1].SetActive(false);
            }
            else
            {
                Block[1].SetActive(true);
            }
        }
        if (maxskillpoints+1 > 300)
        {
            BookText.text = "max";
            Block[0].SetActive(false);
            BlockMax[0].SetActive(true);
        }
        else
        {
            if (BookPrice < 1000)
            {
                BookText.text = "" + BookPrice;
            }
            if (BookPrice >= 1000 && BookPrice < 1000000)
            {                
                if(BookPrice/100%10 > 0)
                {
                    BookText.text = "" + BookPrice / 1000 + "." + BookPrice/100 % 10 + "K";
                }
                else
                {
                    BookText.text = "" + BookPrice / 1000 + "K";
                }
            }
            if (Home.score >= BookPrice)
            {
                Block[0].SetActive(false);
            }
            else
            {
                Block[0].SetActive(true);
            }
        }
        DesignText.text = "" + design;
        ProgText.text = "" + programming;
        MusicText.text = "" + music;
        SkillText.text = "" + skillpoints;

        // Reaching 10 in all three skills unlocks story part 3. The unlockPart < 3 guard makes
        // this run once and keeps it from lowering a later part. It also moves the tutorial to
        // step 14 and closes the panel.
        if(programming >=10 && design >= 10 && music >= 10)
        {
            if(Story.unlockPart < 3)
            {
                Story.unlockPart = 3;
                LeftAndRight.TutNow = 14;
                SchoolPan.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Donors (DonateCheck == 1) get five points immediately. Other players get them only if a
    /// rewarded video is ready and HandleShowResult later reports Finished.
    /// </summary>
    public void BuyProfR()
    {
        if(Donate.DonateCheck == 1)
        {
            skillpoints += 5;
            maxskillpoints += 5;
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
    /// <summary>
    /// The tutorial only moves forward to step 11, so reopening the panel later never rewinds it.
    /// </summary>
    public void OpenSchoolPan()
    {
        if(LeftAndRight.TutNow < 11)
        {
            LeftAndRight.TutNow = 11;
        }
        SchoolPan.SetActive(true);
    }
    public void ExitSchoolPan()
    {
        SchoolPan.SetActive(false);
    }
    /// <summary>
    /// maxskillpoints &lt; 300 here is the same test as maxskillpoints + 1 &lt;= 300 in Update. The
    /// book price grows 2% per purchase, the course 5% and the professor 10%.
    /// </summary>
    public void BuyBook()
    {
        if(Home.score >= BookPrice && maxskillpoints < 300)
        {
            skillpoints++;
            maxskillpoints ++;
            Home.score -= BookPrice;
            BookPrice = (long)(BookPrice*1.02);
        }
    }
    public void BuyCourse()
    {
        if (Home.score >= CoursePrice && maxskillpoints + 3 <= 300)
        {
            skillpoints += 3;
            maxskillpoints += 3;
            Home.score -= CoursePrice;
            CoursePrice = (long)(CoursePrice * 1.05);
        }
    }
    public void BuyProf()
    {
        if (Home.score >= ProfPrice && maxskillpoints + 5 <= 300)
        {
            skillpoints += 5;
            maxskillpoints += 5;
            Home.score -= ProfPrice;
            ProfPrice = (long)(ProfPrice * 1.1);
        }
    }
    /// <summary>
    /// Each Up method spends one point for one level and refuses at 0 points or at level 100, so no
    /// skill passes 100.
    /// </summary>
    public void UpDesign()
    {
        if(skillpoints >= 1 && design < 100)
        {
            skillpoints--;
            design++;
        }
    }
    public void UpMusic()
    {
        if (skillpoints >= 1 && music < 100)
        {
            skillpoints--;
            music++;
        }
    }
    public void UpProg()
    {
        if (skillpoints >= 1 && programming < 100)
        {
            skillpoints--;
            programming++;
        }
    }
    /// <summary>
    /// Only a Finished result pays out; skipped or failed videos grant nothing.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            skillpoints += 5;
            maxskillpoints += 5;
        }
    }
}
