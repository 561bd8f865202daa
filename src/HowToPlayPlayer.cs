/*
 * Drag control for the tutorial scene. A drag left of world x = 0 spins the player one way around
 * the origin, and a drag right of it spins the player the other way. The speed comes from the
 * saved "moveSpeed" preference, and SpeedChanger writes it back when it changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToPlayPlayer : MonoBehaviour
{
    public float moveSpeed = 500;
    public float movement = 1;

    public GameObject player;
    public GameObject pause;

    public Slider slider;

    private void Start()
    {
        // GetFloat returns 0 for a key that was never saved, so in that case the player doesn't
        // turn until a speed is set.
        slider.value = PlayerPrefs.GetFloat("moveSpeed");
        moveSpeed = PlayerPrefs.GetFloat("moveSpeed");
    }

    private void OnMouseDrag()
    {
        if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
        {
            // Scaled by the frame time, so the spin per second does not follow the frame rate.
            player.transform.RotateAround(Vector3.zero, Vector3.forward, movement * Time.deltaTime * moveSpeed);
        }
        else
        {
            player.transform.RotateAround(Vector3.zero, Vector3.forward, movement * Time.deltaTime * -moveSpeed);
        }
    }

    /// <summary>
    /// Stores the speed in memory and in preferences, so scenes that read "moveSpeed" at start pick
    /// it up.
    /// </summary>
    public void SpeedChanger(float newSpeed)
    {
        moveSpeed = newSpeed;
        PlayerPrefs.SetFloat("moveSpeed", moveSpeed);
    }
}
