/*
 * Runs a shop of thirteen houses paid for from Home.score, using the same pattern as the car shop.
 * The static ownership flags in House and the shown house in HouseOnMain outlive the scene, Start
 * rebuilds the display from them, and Update switches each slot between its buy button and its
 * lock overlay by price. Buying the first house also advances the story and tutorial, and Update
 * then closes the shop panel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class HouseShop : MonoBehaviour
{
    /// <summary>
    /// 1 once a house is bought, 0 otherwise. The index matches PriceHouse and the Buy and Select
    /// numbers minus one.
    /// </summary>
    public static int[] House = new int[13]; 
    /// <summary>
    /// Index of the house shown on the main screen. Start shows no house when it is -1.
    /// </summary>
    public static int HouseOnMain;

    public GameObject[] BuyHouse = new GameObject[13];
    public Sprite[] HouseMainSprite = new Sprite[13];
    public GameObject[] FinishHouse = new GameObject[13];
    public GameObject[] Block = new GameObject[13];

    public GameObject HouseMain;
    public GameObject HouseShopPan;

    /// <summary>
    /// Prices by house index for Buy1 to Buy13. They are long so they compare directly with
    /// Home.score.
    /// </summary>
    private long[] PriceHouse = new long[] { 100, 10000, 199000, 799000, 2000000, 15000000, 99000000, 99000000, 99000000, 99000000, 199000000, 199000000, 499000000 };

    public Image HouseMainIm;

    // Start is called before the first frame update
    void Start()
    {
        // Restores the main-screen house and the finished marker of each owned house from the
        // static fields, which are the only state that keeps its values between scene loads.
        if (HouseOnMain != -1)
        {
            HouseMain.SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[HouseOnMain];
        }
        for (int i = 0; i < 13; i++)
        {
            if (House[i] == 1)
            {
                FinishHouse[i].SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Buy1 sets tutorial step 5, so buying the first house closes the shop on the next frame.
        if(LeftAndRight.TutNow == 5)
        {
            HouseShopPan.SetActive(false);
        }
        // Same three ordered checks as the car shop: affordable slots unlock, owned slots stay
        // unlocked, and only unowned slots the balance cannot cover lock. A balance of 5000
        // unlocks house 0 (100) and locks house 1 (10000) unless it is owned.
        for (int i = 0; i < 13; i++)
        {
            if (Home.score >= PriceHouse[i])
            {
                BuyHouse[i].SetActive(true);
                Block[i].SetActive(false);
            }
            if (House[i] == 1)
            {
                Block[i].SetActive(false);
            }
            if (Home.score < PriceHouse[i] && House[i] == 0)
            {
                Block[i].SetActive(true);
                BuyHouse[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Select buttons change only the shown house and its sprite, without touching the balance or
    /// ownership. Select1 to Select13 map to indices 0 to 12.
    /// </summary>
    public void Select1()
    {
        HouseOnMain = 0;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[0];
    }
    public void Select2()
    {
        HouseOnMain = 1;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[1];
    }
    public void Select3()
    {
        HouseOnMain = 2;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[2];
    }
    public void Select4()
    {
        HouseOnMain = 3;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[3];
    }
    public void Select5()
    {
        HouseOnMain = 4;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[4];
    }
    public void Select6()
    {
        HouseOnMain = 5;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[5];
    }
    public void Select7()
    {
        HouseOnMain = 6;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[6];
    }
    public void Select8()
    {
        HouseOnMain = 7;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[7];
    }
    public void Select9()
    {
        HouseOnMain = 8;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[8];
    }
    public void Select10()
    {
        HouseOnMain = 9;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[9];
    }
    public void Select11()
    {
        HouseOnMain = 10;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[10];
    }
    public void Select12()
    {
        HouseOnMain = 11;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[11];
    }
    public void Select13()
    {
        HouseOnMain = 12;
        HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[12];
    }

    /// <summary>
    /// Spends the price when the balance covers it, marks house 0 owned and shows it. It then sets
    /// the story part and the tutorial step that Update reacts to.
    /// </summary>
    public void Buy1()
    {
        if (Home.score >= PriceHouse[0])
        {
            Home.score -= PriceHouse[0];
            HouseOnMain = 0;
            FinishHouse[0].SetActive(true);
            HouseMain.SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[0];
            House[0] = 1;
            Story.unlockPart = 1;
            LeftAndRight.TutNow = 5;
        }
    }
    /// <summary>
    /// Buy2 to Buy13 repeat Buy1's purchase steps for their own index but leave the story and
    /// tutorial state unchanged.
    /// </summary>
    public void Buy2()
    {
        if (Home.score >= PriceHouse[1])
        {
            Home.score -= PriceHouse[1];
            HouseOnMain = 1;
            HouseMain.SetActive(true);
            FinishHouse[1].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[1];
            House[1] = 1;
        }
    }
    public void Buy3()
    {
        if (Home.score >= PriceHouse[2])
        {
            Home.score -= PriceHouse[2];
            HouseOnMain = 2;
            HouseMain.SetActive(true);
            FinishHouse[2].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[2];
            House[2] = 1;
        }
    }
    public void Buy4()
    {
        if (Home.score >= PriceHouse[3])
        {
            Home.score -= PriceHouse[3];
            HouseOnMain = 3;
            HouseMain.SetActive(true);
            FinishHouse[3].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[3];
            House[3] = 1;
        }
    }
    public void Buy5()
    {
        if (Home.score >= PriceHouse[4])
        {
            Home.score -= PriceHouse[4];
            HouseOnMain = 4;
            HouseMain.SetActive(true);
            FinishHouse[4].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[4];
            House[4] = 1;
        }
    }
    public void Buy6()
    {
        if (Home.score >= PriceHouse[5])
        {
            Home.score -= PriceHouse[5];
            HouseOnMain = 5;
            HouseMain.SetActive(true);
            FinishHouse[5].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[5];
            House[5] = 1;
        }
    }
    public void Buy7()
    {
        if (Home.score >= PriceHouse[6])
        {
            Home.score -= PriceHouse[6];
            HouseOnMain = 6;
            HouseMain.SetActive(true);
            FinishHouse[6].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[6];
            House[6] = 1;
        }
    }
    public void Buy8()
    {
        if (Home.score >= PriceHouse[7])
        {
            Home.score -= PriceHouse[7];
            HouseOnMain = 7;
            HouseMain.SetActive(true);
            FinishHouse[7].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[7];
            House[7] = 1;
        }
    }
    public void Buy9()
    {
        if (Home.score >= PriceHouse[8])
        {
            Home.score -= PriceHouse[8];
            HouseOnMain = 8;
            HouseMain.SetActive(true);
            FinishHouse[8].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[8];
            House[8] = 1;
        }
    }
    public void Buy10()
    {
        if (Home.score >= PriceHouse[9])
        {
            Home.score -= PriceHouse[9];
            HouseOnMain = 9;
            HouseMain.SetActive(true);
            FinishHouse[9].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[9];
            House[9] = 1;
        }
    }
    public void Buy11()
    {
        if (Home.score >= PriceHouse[10])
        {
            Home.score -= PriceHouse[10];
            HouseOnMain = 10;
            HouseMain.SetActive(true);
            FinishHouse[10].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[10];
            House[10] = 1;
        }
    }
    public void Buy12()
    {
        if (Home.score >= PriceHouse[11])
        {
            Home.score -= PriceHouse[11];
            HouseOnMain = 11;
            HouseMain.SetActive(true);
            FinishHouse[11].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[11];
            House[11] = 1;
        }
    }
    /// <summary>
    /// Last house, index 12, priced at 499000000.
    /// </summary>
    public void Buy13()
    {
        if (Home.score >= PriceHouse[12])
        {
            Home.score -= PriceHouse[12];
            HouseOnMain = 12;
            HouseMain.SetActive(true);
            FinishHouse[12].SetActive(true);
            HouseMainIm.GetComponent<Image>().sprite = HouseMainSprite[12];
            House[12] = 1;
        }
    }

    /// <summary>
    /// Open and Exit only toggle the shop panel. Update also closes it at tutorial step 5.
    /// </summary>
    public void Open()
    {
        HouseShopPan.SetActive(true);
    }
    public void Exit()
    {
        HouseShopPan.SetActive(false);
    }
}
