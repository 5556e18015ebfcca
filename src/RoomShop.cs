/*
 * Sells six rooms for the shared Home.score and shows the chosen room's picture on the main
 * screen. Ownership sits in the static Room flags and the shown room in the static RoomOnMain,
 * which Save1 restores on load and saves on pause. Start draws them once, Update re-gates the buy
 * and block overlays against the score every frame, and the button handlers change score, flags
 * and picture together.
 */
using UnityEngine;
using UnityEngine.UI;

public class RoomShop : MonoBehaviour
{

    /// <summary>
    /// Index i of BuyRoom, Block, FinishRoom, Room and PriceRoom all refer to the same room, with i
    /// from 0 to 5.
    /// </summary>
    public GameObject[] BuyRoom = new GameObject[6];
    public static int[] Room = new int[6];
    /// <summary>
    /// Seven sprites for six rooms: index 0 is the room shown before any purchase, and index i + 1
    /// belongs to room i, as each Buy handler shows.
    /// </summary>
    public Sprite[] RoomMainSprite = new Sprite[7];
    public GameObject RoomShopPan;
    public Image RoomMainIm;
    public static int RoomOnMain = 0;
    public GameObject[] FinishRoom = new GameObject[6];
    public GameObject[] Block = new GameObject[6];
    long[] PriceRoom = new long[6] { 799000, 2000000, 15000000, 99000000, 199000000, 499000000 };
    // Start is called before the first frame update
    void Start()
    {
        // Save1.Awake restores RoomOnMain and Room before this runs, so the picture and markers
        // match the save; finished markers are only switched on here, never off.
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[RoomOnMain];
        for (int i = 0; i < 6; i++)
        {
            if (Room[i] == 1)
            {
                FinishRoom[i].SetActive(true);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        

        // Example with a score of 1,000,000: room 0 at 799,000 gets its buy button and loses its
        // block, while room 1 at 2,000,000, if not owned, gets the block and loses its button.
        for (int i = 0; i < 6; i++)
        {
            if (Home.score >= PriceRoom[i])
            {
                BuyRoom[i].SetActive(true);
                Block[i].SetActive(false);
            }
            // For an owned room the block is always hidden; its buy button is shown when the score
            // covers the price and otherwise keeps its previous state.
            if (Room[i] == 1)
            {
                Block[i].SetActive(false);
            }
            if (Home.score < PriceRoom[i] && Room[i] == 0)
            {
                Block[i].SetActive(true);
                BuyRoom[i].SetActive(false);
            }
        }

        
        
            
    }
    public void Open()
    {
        RoomShopPan.SetActive(true);
    }   
    public void Exit()
    {
        RoomShopPan.SetActive(false);
    }

    /// <summary>
    /// Each Select handler sets RoomOnMain and the picture to the same index, with no check of Room
    /// or the score.
    /// </summary>
    public void Select0()
    {
        RoomOnMain = 0;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[0];
    } 
    public void Select1()
    {
        RoomOnMain = 1;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[1];
    }
    public void Select2()
    {
        RoomOnMain = 2;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[2];
    }
    public void Select3()
    {
        RoomOnMain = 3;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[3];
    }
    public void Select4()
    {
        RoomOnMain = 4;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[4];
    }
    public void Select5()
    {
        RoomOnMain = 5;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[5];
    }
    public void Select6()
    {
        RoomOnMain = 6;
        RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[6];
    }

    /// <summary>
    /// Buy1 to Buy6 share one pattern: BuyN charges PriceRoom[N-1], marks Room[N-1] owned and shows
    /// sprite N. Example: a score of 1,000,000 becomes 201,000 here. A short score changes nothing.
    /// </summary>
    public void Buy1()
    {
        if (Home.score >= PriceRoom[0])
        {
            Home.score = Home.score - PriceRoom[0];
            RoomOnMain = 1;
            FinishRoom[0].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[1];
            Room[0] = 1;
        }
    }
    public void Buy2()
    {
        if (Home.score >= PriceRoom[1])
        {
            Home.score = Home.score - PriceRoom[1];
            RoomOnMain = 2;
            FinishRoom[1].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[2];
            Room[1] = 1;
        }
    }

    public void Buy3()
    {
        if (Home.score >= PriceRoom[2])
        {
            Home.score = Home.score - PriceRoom[2];
            RoomOnMain = 3;
            FinishRoom[2].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[3];
            Room[2] = 1;
        }
    }

    public void Buy4()
    {
        if (Home.score >= PriceRoom[3])
        {
            Home.score = Home.score - PriceRoom[3];
            RoomOnMain = 4;
            FinishRoom[3].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[4];
            Room[3] = 1;
        }
    }

    public void Buy5()
    {
        if (Home.score >= PriceRoom[4])
        {
            Home.score = Home.score - PriceRoom[4];
            RoomOnMain = 5;
            FinishRoom[4].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[5];
            Room[4] = 1;
        }
    }

    public void Buy6()
    {
        if (Home.score >= PriceRoom[5])
        {
            Home.score = Home.score - PriceRoom[5];
            RoomOnMain = 6;
            FinishRoom[5].SetActive(true);
            RoomMainIm.GetComponent<Image>().sprite = RoomMainSprite[6];
            Room[5] = 1;
        }
    }
}
