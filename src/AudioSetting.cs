/*
 * Keeps the mixer in step with the saved mute flag. Update reloads the flag every frame and
 * applies the matching snapshot, while change flips the flag and saves it.
 */
using UnityEngine.UI;
using UnityEngine;

public class AudioSetting : MonoBehaviour {
	public GameObject mutebtn;
	public GameObject unmutetbn;
    public Text Active;
    public Text DeActive;
    public SaveClass saveClass;


    public UnityEngine.Audio.AudioMixerSnapshot mute;
    public UnityEngine.Audio.AudioMixerSnapshot unmute;

	void Start () {
	Active.text = Fa.faConvert("فعال");
    DeActive .text = Fa.faConvert("غیر فعال");
	}
	
	void Update () {
        saveClass.gamesaver.LoadGameData();
        // Muting fades over 1 second and unmuting over 0.2 seconds; mutebtn is visible only while
        // muted.
        if (saveClass.gamesaver.mute == true)
        {
              mute.TransitionTo(1);
            mutebtn.gameObject.SetActive(true);
        }
        else
        {
                unmute.TransitionTo(0.2f);
            mutebtn.gameObject.SetActive(false);
        }
		
	}
    /// <summary>
    /// Reads the stored flag rather than local state, applies the opposite snapshot and shows the
    /// label for the new state. It then saves so the next Update keeps that state.
    /// </summary>
    public void change()
    {
        saveClass.gamesaver.LoadGameData();
        if (saveClass.gamesaver.mute == true)
        {
            unmute.TransitionTo(0.2f);
            mutebtn.gameObject.SetActive(false);
            Active.gameObject.SetActive(true);
            DeActive.gameObject.SetActive(false);
            saveClass.gamesaver.mute = false;
        }
        else
        {
            mute.TransitionTo(1);
            mutebtn.gameObject.SetActive(true);
            Active.gameObject.SetActive(false);
            DeActive.gameObject.SetActive(true);
            saveClass.gamesaver.mute = true;
        }
        saveClass.gamesaver.SaveGameData();
    }
}
