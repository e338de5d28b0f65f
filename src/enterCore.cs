/*
 * Drives scene transitions. Escape opens the back-to-level panel, and enterToCore plays an entry
 * animation with a staged wait indicator. goToMainFunc starts a coroutine that animates out, fades
 * in the unmute snapshot and loads a scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class EnterCore : MonoBehaviour
{

    public Animator gotoCoreAnim;
    public Animator gotoMainAnim;

    public GameObject waitObj;
    public GameObject waitObj1;
    public GameObject waitObj2;
    public GameObject panelAnim;
    public GameObject panelAnimMain;

    public GameObject waitObjGo;
    public GameObject waitObj1Go;
    public GameObject waitObj2Go;

    public Text wait;
    public Text waitGo;

    public UnityEngine.Audio.AudioMixerSnapshot unmute;

    public GameObject panelBackToLvl;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
            // GetKey is true on every frame the key is held, so the panel is re-activated each
            // frame with no further effect.
            if(Input.GetKey(KeyCode.Escape))
            {
                   panelBackToLvl.gameObject.SetActive(true);
                 }
      }

    IEnumerator enterToCore()
    {
        gotoCoreAnim.Play("EnterCore");
        waitObj.gameObject.SetActive(true);
        // Three 0.2 second steps plus the final 1 second give 1.6 seconds before panelAnim is
        // hidden, and waitObj stays on.
        yield return new WaitForSeconds(0.2f);
        waitObj1.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        waitObj2.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        waitObj2.gameObject.SetActive(false);
        waitObj1.gameObject.SetActive(false);
        yield return new WaitForSeconds(1f);
        panelAnim.gameObject.SetActive(false);

    }
    IEnumerator goToMain(string scene)
    {
        panelAnimMain.gameObject.SetActive(true);
        gotoMainAnim.Play("GoToCore");
        yield return new WaitForSeconds(0.5f);
        // The 2.5 second snapshot transition starts before loading, so the fade runs alongside the
        // load.
        unmute.TransitionTo(2.5f);
        AsyncOperation ao = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(scene);
        while (!ao.isDone)
        {
            yield return null;
        }
    }
    public void goToMainFunc(string scene)
    {
        StartCoroutine(goToMain(scene));
    }
}
