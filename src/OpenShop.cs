/*
 * Shows or hides a menu object from button calls and from the shared tutorial step in
 * LeftAndRight.TutNow.
 */
using UnityEngine;

public class OpenShop : MonoBehaviour
{
    public GameObject Menu;
    /// <summary>
    /// Runs every frame, so while TutNow is 4 the menu reopens right after ExitMenu closes it.
    /// </summary>
    public void Update()
    {
        if (LeftAndRight.TutNow == 4)
        {
            Menu.SetActive(true);
        }
        if (LeftAndRight.TutNow == 5)
        {
            Menu.SetActive(false);
        }
    }
    
    public void OpenMenu()
    {
        Menu.SetActive(true);
        // Raises the tutorial step to 4 but never lowers a later step.
        if (LeftAndRight.TutNow < 4)
        {
                LeftAndRight.TutNow = 4;
        }
    }
    public void ExitMenu()
    {
        Menu.SetActive(false);
    }
}
