/*
 * Keeps a static flag that, once set to 1, stops the donation panel from opening.
 */
using UnityEngine;

public class Donate : MonoBehaviour
{
    public static int DonateCheck;
    public GameObject DonPan;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Home.PlusMoney also sets this flag.
    /// </summary>
    public void CompleteNoRek()
    {
        DonateCheck = 1;
    }

    public void OpenDon()
    {
        if (DonateCheck == 0)
        {
            DonPan.SetActive(true);
        }
    }
    public void ExitDon()
    {
        DonPan.SetActive(false);
    }
}
