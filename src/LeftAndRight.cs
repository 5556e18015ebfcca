/*
 * Drives a main menu made of five pages and a step-by-step tutorial, both shown and hidden by
 * toggling GameObjects. Button handlers either move between neighbouring pages or set the shared
 * static step counter TutNow, and Update reads that counter every frame to show the matching
 * tutorial panel and page. The handlers only change the step, and the next Update does the
 * switching, so the effect shows one frame later. A few handlers and Update branches also jump to
 * values with no Update branch, which leaves the screen as it is.
 */
using UnityEngine;

public class LeftAndRight : MonoBehaviour
{
    /// <summary>
    /// Pages are addressed by index 0 to 4, and the handlers below move only between adjacent
    /// indices.
    /// </summary>
    public GameObject[] MainPage = new GameObject[5];
    /// <summary>
    /// Tutorial panels indexed 0 to 25 by the handlers and Update, so the assigned array needs at
    /// least 26 entries.
    /// </summary>
    public GameObject[] Tuts = new GameObject[26];
    /// <summary>
    /// Static, so every instance shares one step value and it keeps its value across scene loads
    /// for as long as the app runs.
    /// </summary>
    public static int TutNow;
    /// <summary>
    /// Raises the step to at least 6. For example, 5 becomes 6, so Update hides Tuts[4] and shows
    /// Tuts[5]. Steps of 6 and above are left unchanged.
    /// </summary>
    public void RightHome()
    {
        MainPage[0].SetActive(false);
        MainPage[1].SetActive(true);
        if (TutNow < 6) TutNow = 6;
    }
    /// <summary>
    /// Each Left/Right handler hides one page and shows its neighbour without checking which page
    /// is currently visible.
    /// </summary>
    public void LeftStory()
    {
        MainPage[1].SetActive(false);
        MainPage[0].SetActive(true);
    }
    public void RightShop()
    {
        MainPage[1].SetActive(false);
        MainPage[2].SetActive(true);
    }
    public void LeftHome()
    {
        MainPage[2].SetActive(false);
        MainPage[1].SetActive(true);
    }
    public void RightRoom()
    {
        MainPage[2].SetActive(false);
        MainPage[3].SetActive(true);
    }
    public void LeftShop()
    {
        MainPage[3].SetActive(false);
        MainPage[2].SetActive(true);
    }
    /// <summary>
    /// Step 35 becomes 28, so Update then shows MainPage[4] with Tuts[20], which starts the nextOff
    /// chain.
    /// </summary>
    public void RightCompany()
    {
        if (TutNow == 35) TutNow = 28;
        MainPage[3].SetActive(false);
        MainPage[4].SetActive(true);
    }
    public void LeftRoom()
    {
        MainPage[4].SetActive(false);
        MainPage[3].SetActive(true);

    }
    /// <summary>
    /// These only set the step. Update then swaps Tuts[6] for Tuts[7] at step 8, or Tuts[5] for
    /// Tuts[6] at step 7.
    /// </summary>
    public void Next7t()
    {
        TutNow = 8;
    }
    public void Next6t()
    {
        TutNow = 7;
    }
    /// <summary>
    /// Step 9 keeps re-showing Tuts[8], and step 29 has no Update branch, so the panel must be
    /// hidden here or it would stay on screen.
    /// </summary>
    public void NextMain()
    {
        MainPage[1].SetActive(false);
        Tuts[8].SetActive(false);
        MainPage[0].SetActive(true);
        TutNow = 29;
    }
    public void NextWork()
    {
        TutNow = 9;
    }
    /// <summary>
    /// The step-2 branch shows Tuts[1] but never hides Tuts[0], so it is hidden here.
    /// </summary>
    public void Next1()
    {
        TutNow = 2;
        Tuts[0].SetActive(false);
    }
    public void nextschl2()
    {
        TutNow = 13;
    }
    public void nextschl1()
    {
        TutNow = 12;
    }
    /// <summary>
    /// The nextGD handlers hide the panel that steps 15, 17 and 19 showed. They then jump to 31 to
    /// 33, which no Update branch handles.
    /// </summary>
    public void nextGD3()
    {
        Tuts[13].SetActive(false);
        TutNow = 33;
    }
    public void nextGD2()
    {
        Tuts[12].SetActive(false);
        TutNow = 32;
    }
    public void nextGD1()
    {
        Tuts[11].SetActive(false);
        TutNow = 31;
    }
    public void nextPDM2()
    {
        Tuts[15].SetActive(false);
        TutNow = 34;
    }
    /// <summary>
    /// Step 22 shows Tuts[15] on MainPage[3]. nextPDM2 then moves to 34, which Update ignores.
    /// </summary>
    public void nextPDM1()
    {
        Tuts[14].SetActive(false);
        TutNow = 22;
    }
    /// <summary>
    /// The Pelm chain runs 1→25, 2→26 and 3→27, each step showing the next panel. The 4th handler
    /// goes to 23, which Update turns into page 0 and step 36.
    /// </summary>
    public void nextPelm4()
    {
        Tuts[19].SetActive(false);
        TutNow = 23;
    }
    public void nextPelm3()
    {
        Tuts[18].SetActive(false);
        TutNow = 27;
    }
    public void nextPelm2()
    {
        Tuts[17].SetActive(false);
        TutNow = 26;
    }
    public void nextPelm1()
    {
        Tuts[16].SetActive(false);
        TutNow = 25;
    }
    /// <summary>
    /// The nextOff chain runs 1→51, 2→52 and 3→53, showing Tuts[21] to Tuts[23]. Step 97 stops the
    /// chain.
    /// </summary>
    public void nextOff4()
    {
        Tuts[23].SetActive(false);
        TutNow = 97;
    }
    public void nextOff3()
    {
        Tuts[22].SetActive(false);
        TutNow = 53;
    }
    public void nextOff2()
    {
        Tuts[21].SetActive(false);
        TutNow = 52;
    }
    public void nextOff1()
    {
        Tuts[20].SetActive(false);
        TutNow = 51;
    }
    /// <summary>
    /// Step 100 has no Update branch, so hiding Tuts[25] here ends the sequence. nextSh leads to
    /// step 56, which shows that panel.
    /// </summary>
    public void nextSh2()
    {
        Tuts[25].SetActive(false);
        TutNow = 100;
    }
    public void nextSh()
    {
        Tuts[24].SetActive(false);
        TutNow = 56;
    }
    // Update is called once per frame
    public void Update()
    {
        // The if checks are independent and run in order, so a branch that rewrites TutNow is seen
        // by the checks after it in the same frame. While a handled step is active, its pages and
        // panels are re-applied every frame, which overrides the player's page switches.
        if(TutNow == 1)
        {
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            Tuts[0].SetActive(true);
        }
        if(TutNow == 2)
        {
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            Tuts[1].SetActive(true);
        }
        if(TutNow == 3)
        {
            MainPage[1].SetActive(false);
            MainPage[2].SetActive(true);
            Tuts[2].SetActive(true);
        }
        if(TutNow == 4)
        {
            Tuts[2].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[2].SetActive(true);
            Tuts[3].SetActive(true);
        }
        if(TutNow == 5)
        {
            Tuts[3].SetActive(false);
            MainPage[2].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            Tuts[4].SetActive(true);
        }
        if(TutNow == 6)
        {
            Tuts[4].SetActive(false);
            Tuts[5].SetActive(true);
        }
        if(TutNow == 7)
        {
            Tuts[5].SetActive(false);
            Tuts[6].SetActive(true);
        }
        if (TutNow == 7)
        {
            Tuts[5].SetActive(false);
            Tuts[6].SetActive(true);
        }
        if (TutNow == 8)
        {
            Tuts[6].SetActive(false);
            Tuts[7].SetActive(true);
        }
        if(TutNow == 9)
        {
            Tuts[7].SetActive(false);
            Tuts[8].SetActive(true);
        }
        if(TutNow == 10)
        {
            MainPage[2].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            Tuts[4].SetActive(true);
        }
        if(TutNow == 11)
        {
            Tuts[4].SetActive(false);
            Tuts[9].SetActive(true);
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(true);
        }
        if (TutNow == 12)
        {
            Tuts[9].SetActive(false);
            Tuts[10].SetActive(true);

        }
        // Moving to 30 makes this a one-frame action, because no later branch matches 30.
        if(TutNow == 13)
        {
            Tuts[10].SetActive(false);
            TutNow = 30;

        }
        // Step 124 matches nothing, so page 0 is shown once and then left alone.
        if(TutNow == 14)
        {
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            TutNow = 124;
        }
        // Steps 15, 17 and 19 only show a panel. The matching nextGD handler hides it again.
        if(TutNow == 15)
        {
            Tuts[11].SetActive(true);
        }
        if(TutNow == 17)
        {
            Tuts[12].SetActive(true);
        }
        if(TutNow == 19)
        {
            Tuts[13].SetActive(true);
        }
        if(TutNow == 20)
        {
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
        }
        if(TutNow == 21)
        {
            MainPage[2].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[14].SetActive(true);
        }
        if(TutNow == 22)
        {
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[15].SetActive(true);
        }
        // Switches to page 0 once and parks the step at 36, which has no branch.
        if(TutNow == 23)
        {
            MainPage[3].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[0].SetActive(true);
            TutNow = 36;

        }
        if(TutNow == 24)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[16].SetActive(true);

        }
        if(TutNow == 25)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[17].SetActive(true);

        }
        if(TutNow == 26)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[18].SetActive(true);

        }
        if(TutNow == 27)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[19].SetActive(true);

        }
        if(TutNow == 28)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[4].SetActive(true);
            Tuts[20].SetActive(true);

        }
        if(TutNow == 51)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[4].SetActive(true);
            Tuts[21].SetActive(true);

        }
        if(TutNow == 52)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[4].SetActive(true);
            Tuts[22].SetActive(true);

        }
        if(TutNow == 53)
        {
            MainPage[0].SetActive(false);
            MainPage[1].SetActive(false);
            MainPage[4].SetActive(true);
            Tuts[23].SetActive(true);

        }
        // Returns to page 0 without showing any tutorial panel.
        if(TutNow == 54)
        {
            MainPage[0].SetActive(true);
            MainPage[1].SetActive(false);
            MainPage[4].SetActive(false);
        }
        if(TutNow == 55)
        {
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[24].SetActive(true);
        }
        if(TutNow == 56)
        {
            MainPage[1].SetActive(false);
            MainPage[3].SetActive(true);
            Tuts[25].SetActive(true);
        }
    }
    /// <summary>
    /// Both handlers open a fixed external web page through the platform's URL handler.
    /// </summary>
    public void INST()
    {
        Application.OpenURL("https://www.instagram.com/example_studio");
    }
    public void VK()
    {
        Application.OpenURL("https://vk.com/examplestudio");
    }
    /// <summary>
    /// Hides Tuts[1], which step 2 kept showing. At step 3, Update then keeps MainPage[2] and
    /// Tuts[2] visible.
    /// </summary>
    public void Part1BuyHouse1()
    {
        MainPage[0].SetActive(false);
        MainPage[2].SetActive(true);
        TutNow = 3;
        Tuts[1].SetActive(false);
    }
}
