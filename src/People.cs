/*
 * Keeps a static balance Bal, two buyable sprite sets and ten completion flags, and redraws all of
 * them every frame in Update. Buy1 and Buy2 spend 3 or 7 to unlock sets 1 and 2, the Select
 * methods switch the active set, and PlusBal adds one to Bal. Each of the ten link methods opens
 * an external page and marks one Complete flag. A sprite set covers the Safe image, five Buttons
 * and 23 exit images.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class People : MonoBehaviour
{
    /// <summary>
    /// Buyed marks sprite sets 1 and 2 as bought at indexes 0 and 1; Complete holds one flag per
    /// link method. Both are static, so every instance shares them.
    /// </summary>
    public static int[] Buyed = new int[2], Complete = new int[10];

    /// <summary>
    /// NowColor, 0 to 2, indexes Colors, Safes and Exits; its start value 0 is the set that needs
    /// no purchase.
    /// </summary>
    public static int Bal, NowColor;

    public GameObject[] Select = new GameObject[2], Completes = new GameObject[10];

    public Image[] exit = new Image[23], Buttons = new Image[5];

    public Sprite[] Colors = new Sprite[3];

    public Sprite[] Safes = new Sprite[3];

    public Sprite[] Exits = new Sprite[3];

    public TextMeshProUGUI BalText;

    public Image Safe;

    public GameObject Main, Shop, block1, block2;

    private void Update()
    {
        // block1 shows while set 1 is unaffordable and not yet bought, e.g. Bal 2 shows it and Bal
        // 3 hides it; block2 works the same with 7.
        if (Bal < 3 && Buyed[0] == 0)
        {
            block1.SetActive(true);
        }
        else
        {
            block1.SetActive(false);
        }

        if (Bal < 7 && Buyed[1] == 0)
        {
            block2.SetActive(true);
        }
        else
        {
            block2.SetActive(false);
        }

        // Sets 1 and 2 are reapplied every frame, but set 0 is not, so set 0 reaches the images
        // only through Select1.
        if (NowColor == 1)
        {
            Safe.GetComponent<Image>().sprite = Safes[1];
            for (int j = 0; j < 5; j++)
            {
                Buttons[j].GetComponent<Image>().sprite = Colors[1];
            }
            
            for (int i = 0; i < 23; i++)
            {
                exit[i].GetComponent<Image>().sprite = Exits[1];
            }
        }

        if (NowColor == 2)
        {
            Safe.GetComponent<Image>().sprite = Safes[2];
            for (int j = 0; j < 5; j++)
            {
                Buttons[j].GetComponent<Image>().sprite = Colors[2];
            }
            for (int i = 0; i < 23; i++)
            {
                exit[i].GetComponent<Image>().sprite = Exits[2];
            }
        }

        BalText.text = "" + Bal;

        // Select and Completes markers are only ever switched on here, never off.
        for (int i = 0; i < 2; i++)
        {
            if (Buyed[i] == 1)
            {
                Select[i].SetActive(true);
            }
        }

        for(int i = 0; i < 10; i++)
        {
            if(Complete[i] == 1)
            {
                Completes[i].SetActive(true);
            }
        }
    }

    public void OpenShop()
    {
        Shop.SetActive(true);
    }

    public void ExitShop()
    {
        Shop.SetActive(false);
    }

    public void Open()
    {
        Main.SetActive(true);
    }

    public void Exit()
    {
        // Closing the main panel also closes the shop, so the shop can't stay open on its own.
        Main.SetActive(false);
        Shop.SetActive(false);
    }

    public void Buy1()
    {
        // Bal is checked before the subtraction, so it never goes below zero here, e.g. Bal 5
        // becomes 2. The purchase also applies the new set at once.
        if (Bal >= 3)
        {
            Bal -= 3;
            NowColor = 1;
            Buyed[0] = 1;
            Safe.GetComponent<Image>().sprite = Safes[1];
            for (int j = 0; j < 5; j++)
            {
                Buttons[j].GetComponent<Image>().sprite = Colors[1];
            }
            for (int i = 0; i < 23; i++)
            {
                exit[i].GetComponent<Image>().sprite = Exits[1];
            }
        }
    }

    public void Buy2()
    {
        if (Bal >= 7)
        {
            Bal -= 7;
            NowColor = 2;
            Buyed[1] = 1;
            Safe.GetComponent<Image>().sprite = Safes[2];
            for (int j = 0; j < 5; j++)
            {
                Buttons[j].GetComponent<Image>().sprite = Colors[2];
            }
            for (int i = 0; i < 23; i++)
            {
                exit[i].GetComponent<Image>().sprite = Exits[2];
            }
        }
    }

    /// <summary>
    /// Set 0 is the starting set; selecting it writes its sprites directly, because Update never
    /// reapplies set 0.
    /// </summary>
    public void Select1()
    {
        NowColor = 0;
        Safe.GetComponent<Image>().sprite = Safes[0];
        for (int j = 0; j < 5; j++)
        {
            Buttons[j].GetComponent<Image>().sprite = Colors[0];
        }
        for (int i = 0; i < 23; i++)
        {
            exit[i].GetComponent<Image>().sprite = Exits[0];
        }
    }

    public void Select2()
    {
        NowColor = 1;
        Safe.GetComponent<Image>().sprite = Safes[1];
        for (int j = 0; j < 5; j++)
        {
            Buttons[j].GetComponent<Image>().sprite = Colors[1];
        }
        for (int i = 0; i < 23; i++)
        {
            exit[i].GetComponent<Image>().sprite = Exits[1];
        }
    }

    public void Select3()
    {
        NowColor = 2;
        Safe.GetComponent<Image>().sprite = Safes[2];
        for (int j = 0; j < 5; j++)
        {
            Buttons[j].GetComponent<Image>().sprite = Colors[2];
        }
        for (int i = 0; i < 23; i++)
        {
            exit[i].GetComponent<Image>().sprite = Exits[2];
        }
    }

    public void PlusBal()
    {
        // Adds one per call with no upper bound.
        Bal++;
    }

    public void Rostik()
    {
        // Each link method opens its page with Application.OpenURL and sets its Complete flag at
        // once, without waiting on the page; the indexes run 0 to 9 in the order of these methods.
        Application.OpenURL("https://channels.example/creator-01");
        Complete[0] = 1;
    }

    public void Irakli()
    {
        Application.OpenURL("https://channels.example/creator-02");
        Complete[1] = 1;
    }

    public void Exless()
    {
        Application.OpenURL("https://channels.example/creator-03");
        Complete[2] = 1;
    }

    public void AlexWin()
    {
        Application.OpenURL("https://channels.example/creator-04");
        Complete[3] = 1;
    }

    public void Krashes()
    {
        Application.OpenURL("https://channels.example/creator-05");
        Complete[4] = 1;
    }

    public void Kolya()
    {
        Application.OpenURL("https://channels.example/creator-06");
        Complete[5] = 1;
    }

    public void Dirozet()
    {
        Application.OpenURL("https://channels.example/creator-07");
        Complete[6] = 1;
    }

    public void Verson()
    {
        Application.OpenURL("https://channels.example/creator-08");
        Complete[7] = 1;
    }

    public void Rendi()
    {
        Application.OpenURL("https://channels.example/creator-09");
        Complete[8] = 1;
    }

    public void Herobrine()
    {
        Application.OpenURL("https://channels.example/creator-10");
        Complete[9] = 1;
    }
}
