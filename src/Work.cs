/*
 * Runs the job panel. Work1 to Work10 trade energy (nrj) for score and exp; each higher job needs
 * more exp and one more energy and pays double the score of the one before. Energy is bought with
 * score in steps of 50 and 100 up to MaxNRJ, and MaxNRJ grows by 50 per donor press or finished
 * rewarded ad until it reaches 500. Update drives the tutorial panel states, refreshes the labels,
 * lifts each job's exp lock at its threshold, shows its energy lock while nrj is below that job's
 * cost, and unlocks story part 2 at 2000 exp. All counters are static and shared with Home, Story
 * and LeftAndRight.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;

public class Work : MonoBehaviour
{
    public GameObject WorkPan, NrjPan, Backnrj, R, Rimage, Block1, Block2; 
    public GameObject[] NoExp = new GameObject[9];
    public GameObject[] NoNrj = new GameObject[9];

    public string storeID = "YOUR_UNITY_GAME_ID";
    public TextMeshProUGUI EXP, NRJ;
    public static int exp, nrj, MaxNRJ;
    void Start()
    {
        Advertisement.Initialize(storeID, false);
        // Because MaxNRJ is static, this hides the reward button on any new instance once the cap
        // is already reached.
        if(MaxNRJ == 500)
        {
            R.SetActive(false);
            Rimage.SetActive(false);
        }
    }

    void Update()
    {
        // Steps 6 to 8 force the work panel open, step 8 also opens the energy shop, and steps 9
        // and 11 close them all.
        if(LeftAndRight.TutNow == 8)
        {
            WorkPan.SetActive(true);
            NrjPan.SetActive(true);
            Backnrj.SetActive(true);
        }
        if (LeftAndRight.TutNow == 9)
        {
            WorkPan.SetActive(false);
            NrjPan.SetActive(false);
            Backnrj.SetActive(false);
        }
        if (LeftAndRight.TutNow == 11)
        {
            WorkPan.SetActive(false);
            NrjPan.SetActive(false);
            Backnrj.SetActive(false);
        }
        if (LeftAndRight.TutNow == 6)
        {
            WorkPan.SetActive(true);
        }
        if (LeftAndRight.TutNow == 7)
        {
            WorkPan.SetActive(true);
        }
        
        // The energy buttons are covered when the score is short or energy is exactly full. The
        // buy methods set nrj to MaxNRJ when topping up, which is what makes the equality test
        // match.
        if(Home.score >= 75 && nrj != MaxNRJ)
        {
            Block1.SetActive(false);
        }
        else
        {
            Block1.SetActive(true);
        }
        if(Home.score >= 130 && nrj != MaxNRJ)
        {
            Block2.SetActive(false);
        }
        else
        {
            Block2.SetActive(true);
        }
        
        EXP.text = "" + exp;
        NRJ.text = "" + nrj + "%";
        // exp above 99000 is pinned to 99001, and "max" overrides the label set just above.
        if(exp > 99000)
        {
            EXP.text = "max";
            exp = 99001;
        }
        
        // 2000 exp unlocks story part 2 once. It moves tutorial step 29 to 10 only if the player
        // is on step 29 at that moment.
        if(exp >= 2000)
        {
            if(Story.unlockPart < 2)
            {
                Story.unlockPart = 2;

                if(LeftAndRight.TutNow == 29)
                {
                    LeftAndRight.TutNow = 10;
                }
            }
             
        }

        // Each index i unlocks at the exp threshold its Work method checks (50, 100, 200, 600,
        // 1400, 3000, 9400, 25400, 63800). After that, its energy lock shows while nrj < i + 1,
        // that job's energy cost. For example, with exp 700 and nrj 3, locks 0 to 3 are lifted,
        // but index 3 (Work5, cost 4) shows its energy lock. Exp locks are never re-shown here.
        if (exp >= 50)
        {
            NoExp[0].SetActive(false);
            if (nrj < 1)
            {
                NoNrj[0].SetActive(true);
            }
            else
            {
                NoNrj[0].SetActive(false);
            }
        }
        if (exp >= 100)
        {
            NoExp[1].SetActive(false);
            if (nrj < 2)
            {
                NoNrj[1].SetActive(true);
            }
            else
            {
                NoNrj[1].SetActive(false);
            }
        }
        if (exp >= 200)
        {
            NoExp[2].SetActive(false);
            if (nrj < 3)
            {
                NoNrj[2].SetActive(true);
            }
            else
            {
                NoNrj[2].SetActive(false);
            }
        }
        if (exp >= 600)
        {
            NoExp[3].SetActive(false);
            if (nrj < 4)
            {
                NoNrj[3].SetActive(true);
            }
            else
            {
                NoNrj[3].SetActive(false);
            }
        }
        if (exp >= 1400)
        {
            NoExp[4].SetActive(false);
            if (nrj < 5)
            {
                NoNrj[4].SetActive(true);
            }
            else
            {
                NoNrj[4].SetActive(false);
            }
        }
        if (exp >= 3000)
        {
            NoExp[5].SetActive(false);
            if (nrj < 6)
            {
                NoNrj[5].SetActive(true);
            }
            else
            {
                NoNrj[5].SetActive(false);
            }
        }
        if (exp >= 9400)
        {
            NoExp[6].SetActive(false);
            if (nrj < 7)
            {
                NoNrj[6].SetActive(true);
            }
            else
            {
                NoNrj[6].SetActive(false);
            }
        }
        if (exp >= 25400)
        {
            NoExp[7].SetActive(false);
            if (nrj < 8)
            {
                NoNrj[7].SetActive(true);
            }
            else
            {
                NoNrj[7].SetActive(false);
            }
        }
        if (exp >= 63800)
        {
            NoExp[8].SetActive(false);
            if (nrj < 9)
            {
                NoNrj[8].SetActive(true);
            }
            else
            {
                NoNrj[8].SetActive(false);
            }
        }
    }
    public void OpenWorPan()
    {
        WorkPan.SetActive(true);
    }
    public void ExitWorkPan()
    {
        WorkPan.SetActive(false);
    }
    public void OpenNRJshop()
    {
        NrjPan.SetActive(true);
        Backnrj.SetActive(true);
    }
    /// <summary>
    /// Donors gain 50 capacity per press without an ad. The button is hidden once MaxNRJ lands on
    /// exactly 500.
    /// </summary>
    public void BoyMaxR()
    {
        if(Donate.DonateCheck == 1)
        {
            if(MaxNRJ < 500)
            {

                MaxNRJ += 50;
                if (MaxNRJ == 500)
                {
                    R.SetActive(false);
                    Rimage.SetActive(false);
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
    /// <summary>
    /// Adds 100, or fills to MaxNRJ when fewer than 100 would fit. For example, with MaxNRJ 200 and
    /// nrj 120, 120 &lt; 101 fails, so nrj becomes 200. The full 130 is charged either way, and the
    /// label refreshes even when the purchase is refused.
    /// </summary>
    public void Buy100()
    {
        if(Home.score >= 130)
        {
            Home.score -= 130;

            if(nrj < MaxNRJ - 99)
            {
                nrj += 100;
            }
            else
            {
                nrj = MaxNRJ;
            }
        }
        NRJ.text = "" + nrj + "%";
    }
    /// <summary>
    /// Same rule with a step of 50 and a cost of 75; here the label refreshes only after a
    /// purchase.
    /// </summary>
    public void Buy50()
    {
        if (Home.score >= 75)
        {
            Home.score -= 75;

            if (nrj < MaxNRJ - 49)
            {
                nrj += 50;
            }
            else
            {
                nrj = MaxNRJ;
            }
            NRJ.text = "" + nrj + "%";
        }
    }
    public void ExitNRJshop()
    {
        NrjPan.SetActive(false);
        Backnrj.SetActive(false);
    }
    /// <summary>
    /// The base job needs no exp or energy.
    /// </summary>
    public void Work1()
    {
        Home.score += 1;
        exp += 1;
    }
    /// <summary>
    /// nrj &gt; 0 here is the same test as nrj - 1 &gt;= 0 in the later jobs, so nrj never goes
    /// negative.
    /// </summary>
    public void Work2()
    {
        if(exp >= 50 && nrj > 0)
        {
            Home.score += 2;
            exp += 1;
            nrj -= 1;
        }
    }
    public void Work3()
    {
        if (exp >= 100 && nrj - 2 >= 0)
        {
            Home.score += 4;
            exp += 2;
            nrj -= 2;
        }
    }
    public void Work4()
    {
        if (exp >= 200 && nrj - 3 >= 0)
        {
            Home.score += 8;
            exp += 4;
            nrj -= 3;
        }
    }
    public void Work5()
    {
        if (exp >= 600 && nrj - 4 >= 0)
        {
            Home.score += 16;
            exp += 8;
            nrj -= 4;
        }
    }
    public void Work6()
    {
        if (exp >= 1400 && nrj - 5 >= 0)
        {
            Home.score += 32;
            exp += 16;
            nrj -= 5;
        }
    }
    public void Work7()
    {
        if (exp >= 3000 && nrj - 6 >= 0)
        {
            Home.score += 64;
            exp += 32;
            nrj -= 6;
        }
    }
    public void Work8()
    {
        if (exp >= 9400 && nrj - 7 >= 0)
        {
            Home.score += 128;
            exp += 64;
            nrj -= 7;
        }
    }
    public void Work9()
    {
        if (exp >= 25400 && nrj - 8 >= 0)
        {
            Home.score += 256;
            exp += 128;
            nrj -= 8;
        }
    }
    public void Work10()
    {
        if (exp >= 63800 && nrj - 9 >= 0)
        {
            Home.score += 512;
            nrj -= 9;
        }
    }
    /// <summary>
    /// A finished ad raises capacity by the same rule as the donor path in BoyMaxR.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            if(MaxNRJ < 500)
            {
                MaxNRJ += 50;
                if (MaxNRJ == 500)
                {
                    R.SetActive(false);
                    Rimage.SetActive(false);
                }
            }
        }
    }
}
