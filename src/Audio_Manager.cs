using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays effect sounds through the AudioSource on this object. The saved "AudioAn" setting (1 on, 0
/// off) also controls the background music volume.
/// </summary>
public class Audio_Manager : MonoBehaviour
{
    public GameObject Script_OBJ;

    public AudioClip Klick;
    public AudioClip Richtig;
    public AudioClip Falsch;
    public AudioClip Geschummelt;
    public AudioClip Fertig;
    bool Spielt_ab;

    /// <summary>
    /// Looked up on every access, so an AudioSource must sit on the same GameObject.
    /// </summary>
    AudioSource Sound_source => GetComponent<AudioSource>();

    public AudioSource Hintergrund_Musik;

    void Start()
    {
        // With no saved value, "AudioAn" reads as 0, so sound starts off on first run.
        if (PlayerPrefs.GetInt("AudioAn", 0) == 0) // wenn durch den wert in playerpref die musik aus ist (1 = an 0 = aus)
        {
            Hintergrund_Musik.volume = 0;//was an ist aus machen
        }
        else
        {
            Hintergrund_Musik.volume = 1;//sonst an machen
        }
        Sound_source.clip = Klick; // sondquelle setzten
        Sound_source.playOnAwake = false; //wenn es in der audioquelle auf awake ist dann wird es beim start der scene sofort angespielt hierdurch nicht wodurch der sound erst abgerufen wird wenn man einen knopf klickt oder eine funktion abgerufen wird.
    }

    public void Abspielen(string Name)//funktion mit namen
    {
        if (PlayerPrefs.GetInt("AudioAn", 0) == 0) //wieder wenn aus dann
        {
            return;//wird nichts gemacht
        }
        // Spielt_ab stays true until the end of the frame, so a second request in the same frame
        // is dropped. Unknown names play nothing.
        if (Spielt_ab == false) //wenn nicht abspielt
        {
            switch (Name)
            {
                case "Klick": // wenn klick
                    // PlayOneShot uses the volume the source has when it plays. Because of the
                    // Spielt_ab guard, no other request can change it first.
                    Sound_source.volume = 1;//volume
                    StartCoroutine(Sound_Abspielen(Klick));//coroutine zum abspielen
                    break;
                case "Richtig": // wenn richtig
                    Sound_source.volume = 1; 
                    StartCoroutine(Sound_Abspielen(Richtig));//coroutine zum abspielen
                    break;
                case "Falsch": // wenn falsch
                    // "Falsch" plays at half volume.
                    Sound_source.volume = 0.5f; //volume
                    StartCoroutine(Sound_Abspielen(Falsch)); //coroutine zum abspielen
                    break;
                case "Geschummelt": // wenn geschummelt
                    Sound_source.volume = 1; 
                    StartCoroutine(Sound_Abspielen(Geschummelt)); //coroutine zum abspielen
                    break;
                case "Fertig": // wenn fertig
                    Sound_source.volume = 1; 
                    StartCoroutine(Sound_Abspielen(Fertig)); //coroutine zum abspielen
                    break;
            }
        }
    }

    /// <summary>
    /// Flips the saved setting. Since Abspielen checks the same key, this turns effect sounds on or
    /// off as well as the music.
    /// </summary>
    public void SoundAnAus()
    {
        if (PlayerPrefs.GetInt("AudioAn", 0) == 0)//wenn im playerpref der wert wieder 0 ist aus einshcalten und lauter machen
        {
            PlayerPrefs.SetInt("AudioAn", 1);
            Hintergrund_Musik.volume = 1;
        }
        else
        {
            PlayerPrefs.SetInt("AudioAn", 0);//sonst wert 0 und leiser machen
            Hintergrund_Musik.volume = 0;
        }
    }

    public IEnumerator Sound_Abspielen(AudioClip Sound)
    {
        Spielt_ab = true;
        // Play is delayed to the end of the frame, and Spielt_ab is only released after
        // PlayOneShot.
        yield return new WaitForEndOfFrame();//wird abgespielt und dann auf false
        Sound_source.PlayOneShot(Sound);
        Spielt_ab = false;
    }
}
