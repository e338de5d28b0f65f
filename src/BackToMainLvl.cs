/*
 * Runs a scene's entry and exit transitions. On start it either skips the entry panel, when a
 * PlayerPrefs flag asks for that, or plays the entry animation while three indicator objects
 * appear in turn. Leaving goes through goToMain, which is started by goToMainFunc or the Escape
 * key. It shows the exit panel, plays its animation, cycles the indicators and loads the target
 * scene asynchronously, holding activation until loading is ready.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BackToMainLvl : MonoBehaviour {

    public Animator enterLvlAnim;
    public Animator backToMainAnim;

    public GameObject waitObjEnter;
    public GameObject waitObj1Enter;
    public GameObject waitObj2Enter;
    public GameObject panelAnimEnter;

    public GameObject panelAnimMain;


    public GameObject waitObjGo;
    public GameObject waitObj1Go;
    public GameObject waitObj2Go;

    public Text wait;
    public Text waitGo;

    // Use this for initialization
    void Start () {
        waitGo.text = Fa.faConvert("لطفا منتظر بمانید");
        wait.text = Fa.faConvert("لطفا منتظر بمانید");

        
        // The flag is read and then cleared, so the skip applies to one scene start only. When the
        // key is absent, the default 0 plays the entry animation.
        if (PlayerPrefs.GetInt("gotolevelsFromCore", 0) == 1)
        {
            PlayerPrefs.SetInt("gotolevelsFromCore", 0);
            panelAnimEnter.gameObject.SetActive(false);
        }
        else
        {
            StartCoroutine(enterToLvl());
        }
    }

    /// <summary>
    /// Takes about 0.6 seconds. Three 0.1 second steps turn the indicators on one by one, two of
    /// them are hidden again, and 0.3 seconds later the entry panel is turned off. waitObjEnter is
    /// left active.
    /// </summary>
    IEnumerator enterToLvl()
    {
        enterLvlAnim.Play("EnterToLvl");
        waitObjEnter.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        waitObj1Enter.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);
        waitObj2Enter.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.1f);

        waitObj2Enter.gameObject.SetActive(false);
        waitObj1Enter.gameObject.SetActive(false);
        yield return new WaitForSeconds(0.3f);
        panelAnimEnter.gameObject.SetActive(false);
    }


    IEnumerator goToMain(string scene)
    {
        panelAnimMain.gameObject.SetActive(true);

        backToMainAnim.Play("BackToMainFromLvl");
        yield return new WaitForSeconds(0.3f);

        while (true)
        {

            waitObjGo.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            waitObj1Go.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.1f);
            waitObj2Go.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.1f);

            waitObj2Go.gameObject.SetActive(false);
            waitObj1Go.gameObject.SetActive(false);
            // Waiting one frame lets the indicator changes render before the load starts.
            yield return null;
            AsyncOperation ao = SceneManager.LoadSceneAsync(scene);
            // With activation disallowed, Unity holds load progress at 0.9. The check below turns
            // activation back on at that value, so the scene switches once loading finishes.
            ao.allowSceneActivation = false;
            while (!ao.isDone)
            {
                if (ao.progress == 0.9f)
                {
                    ao.allowSceneActivation = true;
                }
                yield return null;
            }
        }
    }

    public void goToMainFunc(string scene)
    {
        StartCoroutine(goToMain(scene));
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Each Escape press starts another goToMain coroutine for the "Main" scene.
            StartCoroutine(goToMain("Main"));
        }
    }
}
