/*
 * Drives a first-run tutorial on the core game screen as a stage machine. Awake loads saved data
 * and opens the help panel only while isCoreHelpSeen is false, and a separate "help" PlayerPrefs
 * key can close it again. Each press of a next button calls deActiveBtn, which hides both next
 * buttons and runs the stage selected by step. Most stages wait, then reveal the buttons again and
 * advance step. The last stage turns the camera back on, closes the panel and saves isCoreHelpSeen
 * through SaveGameData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using DG.Tweening;
public class CoreHelp : MonoBehaviour {

    /// <summary>
    /// Its gamesaver holds the isCoreHelpSeen flag that decides whether the tutorial runs and that
    /// the last stage writes.
    /// </summary>
    public SaveClass saveClass;

    public GameObject HelpPanel;
    public GameObject fadeHalf;
    public GameObject fadeHalfUP;
    public GameObject fadeCompelete;
    public GameObject step1;
    public GameObject step2;
    public GameObject step3;
    public GameObject step4;
    public GameObject step5;
    public GameObject step6;
    public GameObject nextBtn;
    public GameObject nextBtnUP;
    public GameObject step7;
    public GameObject step8;
    public GameObject step9;
    public GameObject step10;
    public GameObject step11;
    public GameObject step12;
    public GameObject handSalam;
    public GameObject handHarf;
    public GameObject handKalame;
    public GameObject handSarnakh;
    public GameObject handHazfHorof;
    public GameObject nextBtnLVL;
    public GameObject harf;
    public GameObject kalame;
    public GameObject sarnakh;
    public GameObject hazfHorof;
    public GameObject tebgheOlgo;
    public GameObject choice;
    public GameObject mainCamera;
    public GameObject helpBox;
    public GameObject helpBoxUp;
    public GameObject horofGame;
    public GameObject fadePanelQuestion;
    public GameObject panelLocalAd;
    public GameObject bgHelp;

    /// <summary>
    /// Index of the stage nextBtnIE runs next. It starts at 0 and each case adds one, reaching 11
    /// after the final stage, where no case matches and a press only hides the buttons.
    /// </summary>
    public int step=0;

    void Awake()
    {
        // Loading first makes the check below read the saved value rather than a default.
        saveClass.gamesaver.LoadGameData();
        if (saveClass.gamesaver.isCoreHelpSeen == false)
        {
            
            StartCoroutine(showHelp());
        }
        else
        {
            HelpPanel.gameObject.SetActive(false);
        }

        // Runs after the check above and can override it. Once "help" is 1, the panel is hidden
        // and the camera enabled whatever isCoreHelpSeen says. For example, the first launch finds
        // 0, keeps the tutorial and stores 1; every later launch hides the panel even if the
        // tutorial was never finished.
        if (PlayerPrefs.GetInt("help") == 1)
        {
            mainCamera.gameObject.SetActive(true);
            HelpPanel.SetActive(false);
        }
        else
        {
            PlayerPrefs.SetInt("help", 1);
        }

    }

    /// <summary>
    /// The camera is off while the panel covers the screen, and the next buttons appear only after
    /// a 4 second delay.
    /// </summary>
    IEnumerator showHelp()
    {
        mainCamera.gameObject.SetActive(false);
        HelpPanel.gameObject.SetActive(true);
        yield return new WaitForSeconds(4.0f);
        nextBtn.gameObject.SetActive(true);
        nextBtnUP.gameObject.SetActive(true);
    }

    /// <summary>
    /// step is read once on entry and incremented only after the stage's waits. Since the buttons
    /// stay hidden until that point, a second press cannot start the same stage twice. Stages 3 and
    /// 5 to 8 do not re-show the next buttons, so the following stage runs only on another call to
    /// deActiveBtn.
    /// </summary>
    IEnumerator nextBtnIE()
    {
        Debug.Log("Step: " + step);
        switch (step)
        {
            // Swaps the upper help box for the lower one, moves from step1 to step2 and shows the
            // question background, then offers the next buttons after 3 seconds.
            case 0:
                helpBoxUp.gameObject.SetActive(false);
                helpBox.gameObject.SetActive(true);
                step1.gameObject.SetActive(false);
                step2.gameObject.SetActive(true);
                fadeCompelete.gameObject.SetActive(false);
                bgHelp.gameObject.SetActive(true);
                fadePanelQuestion.gameObject.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                nextBtn.gameObject.SetActive(true);
                nextBtnUP.gameObject.SetActive(true);

                step += 1;
                break;
            case 1:
                helpBoxUp.gameObject.SetActive(true);
                helpBox.gameObject.SetActive(false);
                bgHelp.gameObject.SetActive(false);
                fadePanelQuestion.gameObject.SetActive(false);
                horofGame.gameObject.SetActive(true);
                fadeCompelete.gameObject.SetActive(true);
                step2.gameObject.SetActive(false);
                step3.gameObject.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                nextBtn.gameObject.SetActive(true);
                nextBtnUP.gameObject.SetActive(true);

                step += 1;
                break;
            case 2:
                step3.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(true);
                step4.gameObject.SetActive(true);
                yield return new WaitForSeconds(3.0f);
                nextBtn.gameObject.SetActive(true);
                nextBtnUP.gameObject.SetActive(true);

                step += 1;
                break;
            // Turns the camera back on and shows tebgheOlgo and handSalam over both half-fade
            // panels. No wait follows, and the next buttons stay hidden.
            case 3:
                step5.gameObject.SetActive(true);
                step4.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(false);
                horofGame.gameObject.SetActive(false);
                mainCamera.gameObject.SetActive(true);
                tebgheOlgo.gameObject.SetActive(true);
                handSalam.gameObject.SetActive(true);
                fadeHalf.gameObject.SetActive(true);
                fadeHalfUP.gameObject.SetActive(true);

                step += 1;
                print(" step" + step);
                break;
            // Turns the camera off again and hides panelLocalAd and the objects shown in stage 3
            // before bringing up step7.
            case 4:
                helpBoxUp.gameObject.SetActive(false);
                helpBox.gameObject.SetActive(true);
                step6.gameObject.SetActive(false);
                step7.gameObject.SetActive(true);
                nextBtnLVL.gameObject.SetActive(false);
                handSalam.gameObject.SetActive(false);
                tebgheOlgo.gameObject.SetActive(false);
                mainCamera.gameObject.SetActive(false);
                panelLocalAd.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(true);
                helpBox.gameObject.SetActive(true);
                yield return new WaitForSeconds(2.0f);
                nextBtn.gameObject.SetActive(true);
                nextBtnUP.gameObject.SetActive(true);

                step += 1;
                print(" step" + step);
                break;
            // Shows choice at once, and harf with handHarf after 1 second. step becomes 6 without
            // the next buttons coming back.
            case 5:
                mainCamera.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(false);
                bgHelp.gameObject.SetActive(true);
                fadePanelQuestion.gameObject.SetActive(true);
                step7.gameObject.SetActive(false);
                step8.gameObject.SetActive(true);
                choice.gameObject.SetActive(true);
                yield return new WaitForSeconds(1.0f);
                harf.gameObject.SetActive(true);
                handHarf.gameObject.SetActive(true);

                step += 1;
                print(" step" + step);
                break;
            case 6:
                step8.gameObject.SetActive(false);
                step9.gameObject.SetActive(true);
                harf.gameObject.SetActive(false);
                handHarf.gameObject.SetActive(false);
                choice.gameObject.SetActive(false);

                yield return new WaitForSeconds(2.0f);
                choice.gameObject.SetActive(true);
                sarnakh.gameObject.SetActive(true);
                handSarnakh.gameObject.SetActive(true);

                step += 1;
                break;
            // Two waits, 2.5 and then 2 seconds, pass before hazfHorof, handHazfHorof and the
            // camera appear. The whole stage takes 4.5 seconds.
            case 7:
                sarnakh.gameObject.SetActive(false);
                handSarnakh.gameObject.SetActive(false);

                yield return new WaitForSeconds(2.5f);
                helpBoxUp.gameObject.SetActive(true);
                helpBox.gameObject.SetActive(false);
                step9.gameObject.SetActive(false);
                bgHelp.gameObject.SetActive(false);
                fadePanelQuestion.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(true);
                step10.gameObject.SetActive(true);
                choice.gameObject.SetActive(false);

                yield return new WaitForSeconds(2.0f);
                choice.gameObject.SetActive(true);
                hazfHorof.gameObject.SetActive(true);
                handHazfHorof.gameObject.SetActive(true);
                mainCamera.gameObject.SetActive(true);


                step += 1;
                break;
            case 8:
                handHazfHorof.gameObject.SetActive(false);
                hazfHorof.gameObject.SetActive(false);
                
                yield return new WaitForSeconds(3.5f);
                fadeCompelete.gameObject.SetActive(false);
                bgHelp.gameObject.SetActive(true);
                fadePanelQuestion.gameObject.SetActive(true);
                helpBoxUp.gameObject.SetActive(false);
                helpBox.gameObject.SetActive(true);
                step10.gameObject.SetActive(false);
                mainCamera.gameObject.SetActive(false);
                choice.gameObject.SetActive(false);
                step11.gameObject.SetActive(true);
                choice.gameObject.SetActive(false);

                yield return new WaitForSeconds(2.0f);
                choice.gameObject.SetActive(true);
                kalame.gameObject.SetActive(true);
                handKalame.gameObject.SetActive(true);

                step += 1;
                break;
            case 9:
                bgHelp.gameObject.SetActive(false);
                fadePanelQuestion.gameObject.SetActive(false);
                fadeCompelete.gameObject.SetActive(true);
                step11.gameObject.SetActive(false);
                kalame.gameObject.SetActive(false);
                handKalame.gameObject.SetActive(false);
                choice.gameObject.SetActive(false);
                step12.gameObject.SetActive(true);
                choice.gameObject.SetActive(false);
                yield return new WaitForSeconds(2.0f);
                nextBtn.gameObject.SetActive(true);
                nextBtnUP.gameObject.SetActive(true);
                // The flag is only set in memory here. It is written to storage in stage 10, so
                // leaving before that keeps the saved value false.
                saveClass.gamesaver.isCoreHelpSeen = true;

                step += 1;
                break;
            // Final stage: restores the camera, closes the panel and persists the seen flag. step
            // becomes 11, which matches no case.
            case 10:
                mainCamera.gameObject.SetActive(true);
                HelpPanel.gameObject.SetActive(false);
                step11.gameObject.SetActive(false);
                step++;
                saveClass.gamesaver.isCoreHelpSeen = true;
                saveClass.gamesaver.SaveGameData();

                break;
        }
    }
    
    /// <summary>
    /// The coroutine runs up to its first yield before the two hiding lines below. This works
    /// because every stage re-shows the buttons only after a wait; a stage that showed them before
    /// yielding would have them hidden again here.
    /// </summary>
    public void deActiveBtn()
    {
        StartCoroutine(nextBtnIE());
        nextBtn.gameObject.SetActive(false);
        nextBtnUP.gameObject.SetActive(false);
    }
}
