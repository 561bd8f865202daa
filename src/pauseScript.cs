/*
 * Pause button for the main scene. Opening the panel sets paused, which move reads to block input,
 * and stops game time; clicking again hides the panel, clears paused and sets the time scale back
 * to 1. Once PlayerController reports a loss, hover and clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class pauseScript : MonoBehaviour
{
    public GameObject player;
    public GameObject panel;
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;
    public bool paused;


    private void OnMouseEnter()
    {
        // Checked on every event, so the button keeps its last sprite after a loss.
        if (player.GetComponent<PlayerController>().lose == false)
        {
            GetComponent<Image>().sprite = selectedSprite;
        }
    }

    private void OnMouseExit()
    {
        if (player.GetComponent<PlayerController>().lose == false)
        {
            GetComponent<Image>().sprite = defSprite;
        }
    }


    private void OnMouseUpAsButton()
    {
        if (player.GetComponent<PlayerController>().lose == false)
        {
            GetComponent<Image>().sprite = pressedSprite;

            // This is set before the branch, and the closing branch resets it to 1, so only
            // opening the panel leaves time stopped.
            Time.timeScale = 0f;

            if (panel.active == false)
            {
                paused = true;
                panel.SetActive(true);

            }
            else
            {
                panel.SetActive(false);
                paused = false;
                Time.timeScale = 1f;
            }
        }
    }
}
