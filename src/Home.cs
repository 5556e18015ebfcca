/*
 * Holds the shared money balance in a static long. Each frame, Update clamps it to fifteen nines
 * and writes it out as fifteen zero-padded digits in groups of three.
 */
using UnityEngine;
using TMPro;

public class Home : MonoBehaviour
{
    public static long score;
    public static long ScoreForLenght;
    public TextMeshProUGUI Score;
    int[] ScoreText = new int[15];
    
    // Update is called once per frame
    void Update()
    {
        if(score >= 999999999999999)
        {
            score = 999999999999999;
        }
        ScoreForLenght = score;
        // Digits are stored lowest first. For example, 1234567 displays as 000.000.001.234.567$,
        // and a balance of 0 or below shows all zeros.
        for(int i = 0; i < 15; i++)
        {
            if(ScoreForLenght > 0)
            {
                ScoreText[i] = (int)(ScoreForLenght % 10);
                ScoreForLenght /= 10;
            }
            else
            {
                ScoreText[i] = 0;
            }
        }
        Score.text = $"{ScoreText[14]}{ScoreText[13]}{ScoreText[12]}.{ScoreText[11]}{ScoreText[10]}{ScoreText[9]}.{ScoreText[8]}{ScoreText[7]}{ScoreText[6]}.{ScoreText[5]}{ScoreText[4]}{ScoreText[3]}.{ScoreText[2]}{ScoreText[1]}{ScoreText[0]}$";
    }
    /// <summary>
    /// Adds 2500000000 to the balance and 1000 to Work.exp, and sets Donate.DonateCheck so the
    /// donation panel no longer opens.
    /// </summary>
    public void PlusMoney()
    {
        score += 2500000000;
        Work.exp += 1000;
        Donate.DonateCheck = 1;
    }
}
