/*
 * Plays all game audio and lives across scene loads. The AudioSource this object requires carries
 * the background music, the one-shot click and sparkle effects and the mute state.
 * inGameLoopAudioSource separately plays the shower, soap and dryer tool sounds. The background
 * methods only assign a clip, and Start then plays it if nothing is playing yet. Every method
 * returns without effect when its clip is unassigned.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundManager : Singleton<SoundManager>
{

    public AudioSource inGameLoopAudioSource;

    public bool isMultipleSounds;

    public AudioClip buttonClickSound;
    public AudioClip sparkleSound;
    public AudioClip showerSound;
    public AudioClip soapSound;
    public AudioClip dryerSound;
    public AudioClip menuBGSound;
    public AudioClip gameBGSound;
    public AudioClip endGameBGSound;

    public bool isSound = true;

    void Awake()
    {

        DontDestroyOnLoad(gameObject);

    }



    void Start()
    {

        if (isMultipleSounds)
        {
            PlayMenuBackgroundSound();
        }
        else
        {
            PlayBackgroundSound();
        }

        // The background methods above only assign the clip, so this call is what starts the
        // music.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().Play();
        }

    }


    public void PlayShowerSound()
    {
        // Shower and dryer stop whatever tool sound is playing before switching clips.
        StopInGameLoop();

        if (showerSound)
        {
            inGameLoopAudioSource.clip = showerSound;
            inGameLoopAudioSource.Play();
        }

    }


    public void PlayDryerSound()
    {
        StopInGameLoop();

        if (dryerSound)
        {
            inGameLoopAudioSource.clip = dryerSound;
            inGameLoopAudioSource.Play();
        }

    }

    public void PlaySoapSound()
    {
        // Soap starts only when the tool source is idle, so repeated calls don't restart it or cut
        // off another tool sound.
        if (!inGameLoopAudioSource.isPlaying)
        {
            if (soapSound)
            {
                inGameLoopAudioSource.clip = soapSound;
                inGameLoopAudioSource.Play();
            }
        }
    }

    public void StopInGameLoop()
    {
        inGameLoopAudioSource.Stop();
    }




    /// <summary>
    /// Only assigns the clip; nothing here calls Play on the source.
    /// </summary>
    public void PlayBackgroundSound()
    {

        if (gameBGSound)
        {
            GetComponent<AudioSource>().clip = gameBGSound;
        }

    }

    public void PlayEndGameSound()
    {

        if (endGameBGSound)
        {
            GetComponent<AudioSource>().clip = endGameBGSound;
        }

    }

    public void PlayMenuBackgroundSound()
    {

        if (menuBGSound)
        {
            GetComponent<AudioSource>().clip = menuBGSound;
        }

    }


    public void PlayButtonClickSound()
    {

        if (buttonClickSound)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound);
        }

    }

    public void PlaySparkleSound()
    {

        if (sparkleSound)
        {
            GetComponent<AudioSource>().PlayOneShot(sparkleSound);
        }

    }


    /// <summary>
    /// Muting affects only the AudioSource on this object, not inGameLoopAudioSource; isSound
    /// records the choice.
    /// </summary>
    public void PlayMuteSound()
    {
        isSound = false;
        GetComponent<AudioSource>().mute = true;
    }



    public void PlayUnMuteSound()
    {
        isSound = true;
        GetComponent<AudioSource>().mute = false;
    }









}
