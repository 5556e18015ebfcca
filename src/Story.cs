/*
 * Each frame, Update hides the covers of reached story parts, shows the current part's panel and
 * covers the company purchase below a score of 10000000. BuyCompany spends that amount to jump to
 * part 6.
 */
using UnityEngine;

public class Story : MonoBehaviour
{
    public GameObject[] UnlockObj = new GameObject[8];
    public GameObject[] Part = new GameObject[9];

    public static int unlockPart;

    public GameObject BlockPriceCompany;

    void Update()
    {

       
        if(unlockPart < 4)
        {
            for (int i = 0; i < unlockPart; i++)
            {
                UnlockObj[i].SetActive(false);
            }
        }
        // From part 4 to 7, one more cover is hidden than the part number, e.g. part 5 hides
        // UnlockObj[0] to [5]. Part 8 hides all 8.
        if (unlockPart >= 4 && unlockPart < 8)
        {
            for (int i = 0; i < unlockPart + 1; i++)
            {
                UnlockObj[i].SetActive(false);
            }
        }
        if (unlockPart == 8)
        { 
            for (int i = 0; i < unlockPart; i++)
            {
                UnlockObj[i].SetActive(false);
            }
        }
        // unlockPart indexes Part directly, so it must stay between 0 and 8. Earlier parts are
        // never hidden here.
        Part[unlockPart].SetActive(true);

        if(Home.score >= 10000000)
        {
            BlockPriceCompany.SetActive(false);
        }
        else
        {
            BlockPriceCompany.SetActive(true);
        }
    }

    /// <summary>
    /// Buying the company jumps the story straight to part 6. The unlockPart &lt; 6 check stops it
    /// from lowering a higher part.
    /// </summary>
    public void BuyCompany()
    {
        if(Home.score >= 10000000 && unlockPart < 6)
        {
            Home.score -= 10000000;
            unlockPart = 6;
        }
    }
}
