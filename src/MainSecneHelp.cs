/*
 * Shows a three-page help overlay on the main scene, only while the saved isMainHelpSeen is false.
 * Each press of nextBtn calls deActiveBtn, which runs the stage for step. The last stage hides the
 * box and shows plyBtn and handPly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using DG.Tweening;
public class MainSecneHelp : MonoBehaviour {
    public SaveClass saveClass;

    public GameObject HelpPanel;
    public GameObject step1;
    public GameObject step2;
    public GameObject step3;
    public GameObject nextBtn;
    public GameObject box;
    public GameObject plyBtn;
    public GameObject handPly;
    /// <summary>
    /// Starts at 0. Stages 0 and 1 advance it and stage 2 does not.
    /// </summary>
    private int step;


    void Awake()
    {
        saveClass.gamesaver.LoadGameData();
        if (saveClass.gamesaver.isMainHelpSeen == false)
        {
            StartCoroutine(showHelp());
            
        }
        else
        {
            HelpPanel.gameObject.SetActive(false);
        }
    }


    IEnumerator showHelp()
    {
        // Saved before the overlay appears, so later launches skip it even if it was closed
        // midway.
        saveClass.gamesaver.isMainHelpSeen = true;
        saveClass.gamesaver.SaveGameData();
        HelpPanel.gameObject.SetActive(true);
        yield return new WaitForSeconds(3.0f);
        nextBtn.gameObject.SetActive(true);
    }

    IEnumerator nextBtnIE()
    {
        switch (step)
        {
            case 0:
                step1.gameObject.SetActive(false);
                step2.gameObject.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                nextBtn.gameObject.SetActive(true);
                step++;

                break;
            case 1:
                step2.gameObject.SetActive(false);
                step3.gameObject.SetActive(true);
                yield return new WaitForSeconds(1.5f);
                nextBtn.gameObject.SetActive(true);
                step++;

                break;
            case 2:
                step3.gameObject.SetActive(false);
                box.gameObject.SetActive(false);
                plyBtn.gameObject.SetActive(true);
                handPly.gameObject.SetActive(true);
                break;
        }
        

    }


    /// <summary>
    /// Hides nextBtn after starting the stage. Every stage that re-shows it does so only after a
    /// wait, so this line does not undo that.
    /// </summary>
    public void deActiveBtn()
    {
        StartCoroutine(nextBtnIE());
        nextBtn.gameObject.SetActive(false);
    }
}
