/*
 * Runs a shop of seven cars paid for from the shared Home.score balance and shows the chosen car
 * on the main screen. Ownership is kept in the static Car array and the shown car in CarOnMain, so
 * both keep their values across scene loads, and Start rebuilds the scene objects from them. Each
 * frame, Update compares the balance with PriceCar and switches each slot between its buy button
 * and its lock overlay. Every array here is indexed by the same car number, 0 to 6.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;

public class CarShop : MonoBehaviour
{
    /// <summary>
    /// One flag per car: 1 once the car is bought, 0 otherwise. Start and Update read it to mark
    /// owned cars and keep them unlocked.
    /// </summary>
    public static int[] Car = new int[7]; 
    /// <summary>
    /// Index of the car shown on the main screen. Start treats -1 as no car shown.
    /// </summary>
    public static int CarOnMain;

    public Sprite[] CarMainSprite = new Sprite[7];

    public GameObject[] BuyCar = new GameObject[7];
    public GameObject[] Block = new GameObject[7];
    public GameObject[] FinishCar = new GameObject[7];

    public GameObject CarMain;
    public GameObject CarPan;

    /// <summary>
    /// Prices by car index, matching Buy1 to Buy7 in order. They are long so they compare directly
    /// with the long Home.score.
    /// </summary>
    private long[] PriceCar = new long[] { 199000, 799000, 2000000, 15000000, 99000000, 199000000, 499000000 };

    public Image CarMainIm;

    // Start is called before the first frame update
    void Start()
    {
        // Rebuilds the scene's display from the static state, which outlives the scene objects:
        // the shown car first, then the finished marker of each owned car.
        if (CarOnMain != -1)
        {
            CarMain.SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[CarOnMain];
        }
        for (int i = 0; i < 7; i++)
        {
            if(Car[i] == 1)
            {
                FinishCar[i].SetActive(true);
            }
        }
    }

    public void Exit()
    {
        CarPan.SetActive(false);
    }
    public void Open()
    {
        CarPan.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        // The order of the three checks matters. The first unlocks any affordable car, the second
        // keeps owned cars unlocked, and the third locks only unowned cars the balance cannot
        // cover. With a score of 500000, car 0 (199000) shows its buy button, and car 1 (799000),
        // if unowned, shows its lock. An owned car the balance no longer covers keeps its buy
        // button in whatever state it was in.
        for (int i = 0; i < 7; i++)
        {
            if (Home.score >= PriceCar[i])
            {
                BuyCar[i].SetActive(true);
                Block[i].SetActive(false);
            }
            if (Car[i] == 1)
            {
                Block[i].SetActive(false);
            }
            if (Home.score < PriceCar[i] && Car[i] == 0)
            {
                Block[i].SetActive(true);
                BuyCar[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Select buttons change only the shown car and its sprite. The balance and ownership flags are
    /// left untouched.
    /// </summary>
    public void Select1()
    {
        CarOnMain = 0;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[0];
    }
    public void Select2()
    {
        CarOnMain = 1;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[1];
    }
    public void Select3()
    {
        CarOnMain = 2;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[2];
    }
    public void Select4()
    {
        CarOnMain = 3;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[3];
    }
    public void Select5()
    {
        CarOnMain = 4;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[4];
    }
    public void Select6()
    {
        CarOnMain = 5;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[5];
    }
    public void Select7()
    {
        CarOnMain = 6;
        CarMainIm.GetComponent<Image>().sprite = CarMainSprite[6];
    }

    /// <summary>
    /// Spends the car's price only when the balance covers it, then marks the car owned, shows its
    /// finished marker and makes it the car on the main screen.
    /// </summary>
    public void Buy1()
    {
        if (Home.score >= PriceCar[0])
        {
            Home.score -= PriceCar[0];
            CarOnMain = 0;
            FinishCar[0].SetActive(true);
            CarMain.SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[0];
            Car[0] = 1;
        }
    }
    /// <summary>
    /// Same steps as Buy1 for car index 1, except that the main display is switched on before the
    /// finished marker.
    /// </summary>
    public void Buy2()
    {
        if (Home.score >= PriceCar[1])
        {
            Home.score -= PriceCar[1];
            CarOnMain = 1;
            CarMain.SetActive(true);
            FinishCar[1].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[1];
            Car[1] = 1;
        }
    }
    public void Buy3()
    {
        if (Home.score >= PriceCar[2])
        {
            Home.score -= PriceCar[2];
            CarOnMain = 2;
            CarMain.SetActive(true);
            FinishCar[2].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[2];
            Car[2] = 1;
        }
    }
    public void Buy4()
    {
        if (Home.score >= PriceCar[3])
        {
            Home.score -= PriceCar[3];
            CarOnMain = 3;
            CarMain.SetActive(true);
            FinishCar[3].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[3];
            Car[3] = 1;
        }
    }
    public void Buy5()
    {
        if (Home.score >= PriceCar[4])
        {
            Home.score -= PriceCar[4];
            CarOnMain = 4;
            CarMain.SetActive(true);
            FinishCar[4].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[4];
            Car[4] = 1;
        }
    }
    public void Buy6()
    {
        if (Home.score >= PriceCar[5])
        {
            Home.score -= PriceCar[5];
            CarOnMain = 5;
            CarMain.SetActive(true);
            FinishCar[5].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[5];
            Car[5] = 1;
        }
    }
    public void Buy7()
    {
        if (Home.score >= PriceCar[6])
        {
            Home.score -= PriceCar[6];
            CarOnMain = 6;
            CarMain.SetActive(true);
            FinishCar[6].SetActive(true);
            CarMainIm.GetComponent<Image>().sprite = CarMainSprite[6];
            Car[6] = 1;
        }
    }
}
