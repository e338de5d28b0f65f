/*
 * Adds one looping music source to this persistent object. It starts the clip only when the saved
 * isMusicPlay flag is false.
 */
using UnityEngine;

public class AudioBackground : MonoBehaviour
{
    public SaveClass saveClass;
    AudioSource SoundSource;
    public AudioClip SoundClip;
    public UnityEngine.Audio.AudioMixerGroup backGround;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        SoundSource = gameObject.AddComponent<AudioSource>();
        SoundSource.loop = true;
        SoundSource.playOnAwake = false;
        SoundSource.outputAudioMixerGroup = backGround;
    }
    void Start()
    {
        saveClass.gamesaver.LoadGameData();
        // Setting and saving the flag right after Play stops a later instance from starting a
        // second track.
        if (saveClass.gamesaver.isMusicPlay == false)
        {
            SoundSource.clip = SoundClip;
            SoundSource.Play();
            saveClass.gamesaver.isMusicPlay = true;
            saveClass.gamesaver.SaveGameData();
        }
    }
}
