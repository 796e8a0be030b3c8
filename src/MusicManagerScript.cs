using UnityEngine;

/// <summary>
/// The game's music, played at the "MusicVol" that Settings saves (1 when unset, as its slider
/// shows it).
/// </summary>
public class MusicManagerScript : MonoBehaviour
{
    public static int checker;

    public AudioSource music;

    void Start()
    {
        music.volume = PlayerPrefs.GetFloat("MusicVol", 1.0f);
        music.Play();
    }
}
