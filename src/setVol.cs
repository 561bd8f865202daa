/*
 * Puts the saved "musicVolume" preference on the slider at start, or 0 if it was never saved.
 */
using UnityEngine;
using UnityEngine.UI;

public class setVol : MonoBehaviour
{
    public Slider slider;

    public void Start()
    {
        slider.value = PlayerPrefs.GetFloat("musicVolume");
    }
}
