/*
 * Runs a two-enemy fight. The player raises the static hp and da by spending Home.score or
 * watching rewarded ads, then taps enemy1 and enemy2 to subtract da from each enemy's hit points.
 * A tap can instead trigger an enemy attack, which sets shatt and blocks the screen until Accept1
 * pays the hp cost or RefYes dismisses it. If hp is too low to pay, shdied is set until Revive
 * clears it. Update redraws the formatted stats, covers unaffordable or capped purchases, re-shows
 * the attack and death overlays from the static flags, and unlocks story part 8 once both enemies
 * are down. Every ad reward goes through the one HandleShowResult callback, which reads reward to
 * know which button started the video.
 */
using UnityEngine.UI;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;

public class Shark : MonoBehaviour
{
    /// <summary>
    /// Indices of block pair up by price tier: 0 and 1 for 180000, 2 and 3 for 2000000, 4 and 5 for
    /// 21000000. MAX uses 0 to 2 for damage +1, +10 and +100, and 3 to 5 for health +100, +1000 and
    /// +10000.
    /// </summary>
    public GameObject[] block = new GameObject[6];
    public GameObject[] MAX = new GameObject[6];

    public TextMeshProUGUI HP, AcHP, DA, HPEN1, HPEN2, damgeAt;
    public GameObject RDamage, RHP;
    /// <summary>
    /// Every purchase check keeps hp at or below 100000 and da at or below 10000. hpenemy1 and
    /// hpenemy2 are only decreased in this class, by da per tap with no clamping, so they can end
    /// below zero; all checks use &lt;= 0.
    /// </summary>
    public static long hp, da, hpenemy1, hpenemy2;

    /// <summary>
    /// Block is one overlay, shown while an attack or a death is pending; it is separate from the
    /// block array.
    /// </summary>
    public GameObject Block;
    private long rand;

    /// <summary>
    /// reward records what the last button asked for (1 = +25 damage, 2 = +2000 hp, 3 = dismiss
    /// attack, 4 = revive). The shared HandleShowResult reads it when the video ends.
    /// </summary>
    private long reward;
    public string storeID = "YOUR_UNITY_GAME_ID";

    public GameObject DamPan, HePan;
    private long damClicks = 1, heClicks = 1;

    public GameObject enemy1pan, enemy2pan, SharkFinish, SharkPan, Attacked, Died;

    /// <summary>
    /// These flags are 0 or 1. Update re-shows their overlays every frame while they are 1, so only
    /// Accept1, RefYes, Revive or the ad callback can end those states.
    /// </summary>
    public static int shdied, shatt;
    void Start()
    {
        Advertisement.Initialize(storeID, false);
    }

    void Update()
    {
        if(shdied == 1)
        {
            Died.SetActive(true);
            Block.SetActive(true);
        }

        // While an attack is pending, the dialog is rebuilt every frame with the current hp in
        // AcHP and the panel of whichever enemy still stands. Closing panels therefore cannot
        // escape the attack.
        if(shatt == 1)
        {

            if (hp < 1000)
            {
                AcHP.text = "" + hp;
            }
            if (hp >= 1000 && hp < 1000000)
            {
                if(hp/100%10 > 0)
                {
                    AcHP.text = "" + hp / 1000 + "." + hp/100 % 10 + "K";
                }
                else
                {
                    AcHP.text = "" + hp / 1000 + "K";
                }
            }
            if (hpenemy1 > 0)
            {
                enemy1pan.SetActive(true);
            }
            else
            {
                enemy2pan.SetActive(true);
            }
            Attacked.SetActive(true);
            Block.SetActive(true);
        }

        // Step 55 holds the shark panel open. Step 56 also shows the first enemy and the attack
        // dialog. Step 100 closes those two and jumps to 1011, so that branch runs only once.
        if(LeftAndRight.TutNow == 55)
        {
            SharkPan.SetActive(true);
        }
        if(LeftAndRight.TutNow == 56)
        {
            SharkPan.SetActive(true);
            enemy1pan.SetActive(true);
            Attacked.SetActive(true);
        }
        if(LeftAndRight.TutNow == 100)
        {
            enemy1pan.SetActive(false);
            Attacked.SetActive(false);
            LeftAndRight.TutNow = 1011;
        }

        if (hp < 1000)
        {
            HP.text = "" + hp;
        }
        if (hp >= 1000 && hp < 1000000)
        {
            if(hp/100%10 > 0)
            {
                HP.text = "" + hp / 1000 + "." + hp/100 % 10 + "K";
            }
            else
            {
                HP.text = "" + hp / 1000 + "K";
            }
             
        }
        // The millions band works like the thousands band: 2500000 gives 2500000/1000000 = 2 and
        // 2500000/100000%10 = 5, so "2.5M". At 1000000000 or more the text is left unchanged.
        if (hp >= 1000000 && hp < 1000000000)
        {
            if (hp / 100000 % 10 > 0)
            {
                HP.text = "" + hp / 1000000 + "." + hp / 100000 % 10 + "M";
            }
            else
            {
                HP.text = "" + hp / 1000000 + "M";
            }

        }
        if (da < 1000)
        {
            DA.text = "" + da;
        }
        if (da >= 1000 && da < 1000000)
        {
            if(da/100%10 > 0)
            {
                DA.text = "" + da / 1000 + "." + da/100 % 10 + "K";
            }
            else
            {
                DA.text = "" + da / 1000 + "K";
            }
             
        }
        if (da >= 1000000 && da < 1000000000)
        {
            if (da / 100000 % 10 > 0)
            {
                DA.text = "" + da / 1000000 + "." + da / 100000 % 10 + "M";
            }
            else
            {
                DA.text = "" + da / 1000000 + "M";
            }

        }
        // Purchase buttons unlock by score alone, at the same three prices the buy methods charge.
        // The hp and da caps are shown separately through MAX.
        if (Home.score >= 180000) 
        {
            block[0].SetActive(false);
            block[1].SetActive(false);
        }
        else
        {
            block[0].SetActive(true);
            block[1].SetActive(true);
        }
        if (Home.score >= 2000000)
        {
            block[2].SetActive(false);
            block[3].SetActive(false);
        }
        else
        {
            block[2].SetActive(true);
            block[3].SetActive(true);
        }
        if (Home.score >= 21000000)
        {
            block[4].SetActive(false);
            block[5].SetActive(false);
        }
        else
        {
            block[4].SetActive(true);
            block[5].SetActive(true);
        }
        // Each MAX marker turns on when its increment would pass the cap, using the same test as
        // the matching buy method. For example, da = 9995 shows MAX[1] (9995+10 > 10000) but not
        // MAX[0]. RDamage and RHP mark the +25 damage and +2000 hp ad rewards in the same way.
        if (da + 1 > 10000)
        {
            MAX[0].SetActive(true);
        }
        else
        {
            MAX[0].SetActive(false);
        }
        if (da + 10 > 10000)
        {
            MAX[1].SetActive(true);
        }
        else
        {
            MAX[1].SetActive(false);
        }
        if (da + 25 > 10000)
        {
            RDamage.SetActive(true);
        }
        else
        {
            RDamage.SetActive(false);
        }
        if (da + 100 > 10000)
        {
            MAX[2].SetActive(true);
        }
        else
        {
            MAX[2].SetActive(false);
        }
        if (hp + 100 > 100000)
        {
            MAX[3].SetActive(true);
        }
        else
        {
            MAX[3].SetActive(false);
        }
        if (hp + 1000 > 100000)
        {
            MAX[4].SetActive(true);
        }
        else
        {
            MAX[4].SetActive(false);
        }
        if (hp + 2000 > 100000)
        {
            RHP.SetActive(true);
        }
        else
        {
            RHP.SetActive(false);
        }
        if (hp + 10000 > 100000)
        {
            MAX[5].SetActive(true);
        }
        else
        {
            MAX[5].SetActive(false);
        }
        HPEN1.text = "" + hpenemy1;
        HPEN2.text = "" + hpenemy2;

        // The < 8 guard stops this from lowering a higher story part.
        if(hpenemy1 <= 0 && hpenemy2 <= 0)
        {
            if(Story.unlockPart < 8)
            {
                Story.unlockPart = 8;
            }
        }
    }
    /// <summary>
    /// reward is set before the donor check. Only the ad path reads it.
    /// </summary>
    public void Damage25R()
    {
        reward = 1;
        if (Donate.DonateCheck == 1)
        {
            if (da + 25 <= 10000)
            {
                da += 25;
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
    /// Works like Damage25R but adds 2000 hp. Both the donor path and the ad callback skip the gain
    /// entirely when it would pass 100000, rather than filling up to the cap.
    /// </summary>
    public void HP2R()
    {
        reward = 2;
        if (Donate.DonateCheck == 1)
        {
            if (hp + 2000 <= 100000)
            {
                hp += 2000;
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
    /// The finished overlay appears on open once both enemies are down. The tutorial only moves
    /// forward to 55.
    /// </summary>
    public void Open()
    {
        if(hpenemy1 <= 0 && hpenemy2 <= 0)
        {
            SharkFinish.SetActive(true);
        }
        SharkPan.SetActive(true);
        if(LeftAndRight.TutNow < 55)
        {
            LeftAndRight.TutNow = 55;
        }
    }
    /// <summary>
    /// Resetting both counters to 1 makes the next DamP or HeP press open its panel.
    /// </summary>
    public void Exit()
    {
        HePan.SetActive(false);
        DamPan.SetActive(false);
        enemy1pan.SetActive(false);
        enemy2pan.SetActive(false);
        SharkPan.SetActive(false);
        damClicks = 1;
        heClicks = 1;
    }
    /// <summary>
    /// Each tier charges a fixed price and is refused whole if the gain would pass the cap. For
    /// example, with hp at 99950, buyHealth10 (+100) is refused rather than adding 50.
    /// </summary>
    public void buyHealth10()
    {
        if(Home.score >= 180000 && hp + 100 <= 100000)
        {
            Home.score -= 180000;
            hp += 100;
        }
    }
    public void buyHealth100()
    {
        if (Home.score >= 2000000 && hp + 1000 <= 100000)
        {
            Home.score -= 2000000;
            hp += 1000;
        }
    }
    public void buyHealth1000()
    {
        if (Home.score >= 21000000 && hp + 10000 <= 100000)
        {
            Home.score -= 21000000;
            hp += 10000;
        }
    }
    public void buyDamage10()
    {
        if (Home.score >= 180000 && da + 1 <= 10000)
        {
            Home.score -= 180000;
            da +=1;
        }
    }
    public void buyDamage100()
    {
        if (Home.score >= 2000000 && da + 10 <= 10000)
        {
            Home.score -= 2000000;
            da += 10;
        }
    }
    public void buyDamage1000()
    {
        if (Home.score >= 21000000 && da + 100 <= 10000)
        {
            Home.score -= 21000000;
            da += 100;
        }
    }   
    /// <summary>
    /// The two conditions are exclusive, so exactly one enemy panel opens: the first enemy still
    /// standing.
    /// </summary>
    public void Fight()
    {
        if(hpenemy1 > 0)
        {
            enemy1pan.SetActive(true);
            HePan.SetActive(false);
            DamPan.SetActive(false);
        }
        if(hpenemy1 <= 0)
        {
            enemy2pan.SetActive(true);
            HePan.SetActive(false);
            DamPan.SetActive(false);
        }
        damClicks = 1;
        heClicks = 1;

        
    }
    /// <summary>
    /// Random.Range(1, 70) on ints excludes the upper bound and returns 1 to 69. A tap therefore
    /// has a 1 in 69 chance of rolling 5, which triggers the counter-attack and deals no damage.
    /// </summary>
    public void enemy1()
    {
        rand = Random.Range(1, 70);
        if(rand == 5)
        {
            if (hp < 1000)
            {
                AcHP.text = "" + hp;
            }
            if (hp >= 1000 && hp < 1000000)
            {
                if(hp/100%10 > 0)
                {
                    AcHP.text = "" + hp / 1000 + "." + hp / 100 % 10 + "K";
                }
                else
                {
                    AcHP.text = "" + hp / 1000 + "K";
                }
            }
            // The shown cost matches what Accept1 subtracts while the first enemy stands.
            damgeAt.text = "10k";
            Block.SetActive(true);
            Attacked.SetActive(true);

            shatt = 1;
        }
        else
        {
            hpenemy1 -= da;
        }
        // When enemy1 falls, its panel is swapped for the second enemy's.
        if(hpenemy1 <= 0)
        {
            enemy1pan.SetActive(false);
            enemy2pan.SetActive(true);
        }

        
    }
    /// <summary>
    /// Range(1, 30) gives 1 to 29, so the second enemy counter-attacks on 1 tap in 29, and Accept1
    /// then charges 25000.
    /// </summary>
    public void enemy2()
    {
        rand = Random.Range(1, 30);
        if (rand == 5)
        {
            if (hp < 1000)
            {
                AcHP.text = "" + hp;
            }
            if (hp >= 1000 && hp < 1000000)
            {
                if(hp/100%10 > 0)
                {
                    AcHP.text = "" + hp / 1000 + "." + hp/100 % 10 + "K";
                }
                else
                {
                    AcHP.text = "" + hp / 1000 + "K";
                }
            }
            damgeAt.text = "25k";
            Block.SetActive(true);
            Attacked.SetActive(true);
            shatt = 1;
        }
        else
        {
            hpenemy2 -= da;
        }
        if (hpenemy2 <= 0)
        {
            enemy2pan.SetActive(false);
            SharkFinish.SetActive(true);
        }
    }
    public void Exsmall()
    {
        enemy1pan.SetActive(false);
        enemy2pan.SetActive(false);
    }
    /// <summary>
    /// The cost depends on which enemy is alive: 10000 while the first stands, 25000 after. hp must
    /// be strictly greater than the cost; otherwise the player dies and hp becomes 100. For
    /// example, hp of exactly 10000 is a death. After a death, Block stays on until Revive.
    /// </summary>
    public void Accept1()
    {
        if(hpenemy1 > 0)
        {
            if(hp > 10000)
            {
                hp -= 10000;
                Block.SetActive(false);
                Attacked.SetActive(false);
                shatt = 0;
            }
            else
            {
                hp = 100;
                Attacked.SetActive(false);
                enemy1pan.SetActive(false);
                Died.SetActive(true);
                shatt = 0;
                shdied = 1;
            }
        }
        else
        {
            if (hp > 25000)
            {
                hp -= 25000;
                Block.SetActive(false);
                Attacked.SetActive(false);
                shatt = 0;
            }
            else
            {
                hp = 100;
                Attacked.SetActive(false);
                enemy2pan.SetActive(false);
                Died.SetActive(true);
                shatt = 0;
                shdied = 1;
            }
        }
    }
    /// <summary>
    /// Dismisses the attack without any hp cost, at once for donors or after a finished ad through
    /// reward 3.
    /// </summary>
    public void RefYes()
    {
        reward = 3;
        if(Donate.DonateCheck == 1)
        {
            Block.SetActive(false);
            Attacked.SetActive(false);
            shatt = 0;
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
    /// Clears only the death state; Accept1 has already set hp to 100.
    /// </summary>
    public void Revive()
    {
        reward = 4;
        if(Donate.DonateCheck == 1)
        {
            Block.SetActive(false);
            Died.SetActive(false);
            shdied = 0;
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
    /// damClicks starts at 1, so the first press opens the panel and each later press toggles it.
    /// Exit and Fight close the panels and set damClicks and heClicks back to 1.
    /// </summary>
    public void DamP()
    {
        if (damClicks % 2 == 0)
        {
            DamPan.SetActive(false);
            damClicks++;
        }
        else
        {
            DamPan.SetActive(true);
            damClicks++;
        }
    }
    public void HeP()
    {
        if (heClicks % 2 == 0)
        {
            HePan.SetActive(false);
            heClicks++;
        }
        else
        {
            HePan.SetActive(true);
            heClicks++;
        }
    }
    /// <summary>
    /// Only Finished results pay, and the reward value left by the last button picks the effect.
    /// Because reward is a single field, another button pressed before this callback arrives
    /// changes which effect is applied.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            if(reward == 1 && da + 25 <= 10000)
            {
                da += 25;
            }
            if(reward == 2 && hp + 2000 <= 100000)
            {
                hp += 2000;
            }
            if(reward == 3)
            {
                Block.SetActive(false);
                Attacked.SetActive(false);
                shatt = 0;
            }
            if(reward == 4)
            {
                Block.SetActive(false);
                Died.SetActive(false);
                shdied = 0;
            }
        }
    }
}
