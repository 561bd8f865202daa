/*
 * Saves the music volume to preferences and applies it to the AudioSource at once; changeVol and
 * setVol read the same key when their scenes start.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeController : MonoBehaviour
{
    public AudioSource music;

    public void MusicChange(float musicVol)
    {
        PlayerPrefs.SetFloat("musicVolume", musicVol);
        music.volume = PlayerPrefs.GetFloat("musicVolume");
    }
}
