/*
 * Shows a language choice, then loads the chosen scene asynchronously while filling a progress
 * image and a percentage label. Scene 1 is loaded for EngGo and scene 2 for RusGo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
public class Load : MonoBehaviour
{
    
    public GameObject EngBut;
    public GameObject Cir;
    public GameObject Text;

    public GameObject RusBut;

    private int sceneID;
    public Image loadingImg;

    public TextMeshProUGUI progressText;

    public void EngGo()
    {
        sceneID = 1;
        EngBut.SetActive(false);
        RusBut.SetActive(false);
        Cir.SetActive(true);
        Text.SetActive(true);
        StartCoroutine(AsyncLoad());
    }
    public void RusGo()
    {
        sceneID = 2;
        EngBut.SetActive(false);
        RusBut.SetActive(false);
        Cir.SetActive(true);
        Text.SetActive(true);
        StartCoroutine(AsyncLoad());
    }
    /// <summary>
    /// Unity reports async load progress only up to 0.9 before activation, so dividing by 0.9
    /// stretches that range to 0 to 1. For example, 0.45 gives 0.5, half the fill, and the label
    /// reads 50%.
    /// </summary>
    IEnumerator AsyncLoad()
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneID);
        while (!operation.isDone)
        {
            float progress = operation.progress / 0.9f;
            loadingImg.fillAmount = progress;
            progressText.text = string.Format("{0:0}%", progress * 100);
            yield return null;
        }
    }
}
