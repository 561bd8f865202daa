/*
 * Drag control for the main scene. It rotates the player around the origin at moveSpeed degrees
 * per second: one way when the drag is left of world x = 0, the other way when it is right of it.
 * Input is ignored once the run is lost or while pauseScript reports a pause. Start saves 450 when
 * no speed has been stored, and SpeedChanger saves new values.
 */
using UnityEngine;
using UnityEngine.UI;

public class move : MonoBehaviour
{
    public float moveSpeed = 500;
    public float movement = 1;

    public GameObject player;
    public GameObject pause;

    public Slider slider;

    private void Start()
    {
        // GetFloat returns 0 for a missing key, so a first run gets 450; a saved 0 is also
        // replaced on the next start.
        if (PlayerPrefs.GetFloat("moveSpeed") == 0)
        {
            PlayerPrefs.SetFloat("moveSpeed", 450);
        }
        slider.value = PlayerPrefs.GetFloat("moveSpeed");
        moveSpeed = PlayerPrefs.GetFloat("moveSpeed");
    }

    private void OnMouseDrag()
    {
        if(player.GetComponent<PlayerController>().lose == false && pause.GetComponent<pauseScript>().paused == false)
        {
            if (Camera.main.ScreenToWorldPoint(Input.mousePosition).x < 0)
            {
                // At a speed of 450 and 60 frames per second, each frame turns the player 7.5
                // degrees.
                player.transform.RotateAround(Vector3.zero, Vector3.forward, movement * Time.deltaTime * moveSpeed);
            }
            else
            {
                player.transform.RotateAround(Vector3.zero, Vector3.forward, movement * Time.deltaTime * -moveSpeed);
            }
        }
    }

    /// <summary>
    /// Stores the speed in memory and in preferences, so the tutorial's HowToPlayPlayer reads the
    /// same value.
    /// </summary>
    public void SpeedChanger(float newSpeed)
    {
        moveSpeed = newSpeed;
        PlayerPrefs.SetFloat("moveSpeed", moveSpeed);
    }


}
