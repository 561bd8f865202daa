/*
 * Applies the saved "musicVolume" to this object's AudioSource at start; if it was never saved the
 * value is 0 and the source is silent.
 */
using UnityEngine;

public class changeVol : MonoBehaviour
{
    private void Start()
    {
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("musicVolume");
    }
}
