/*
 * Button that opens and closes a pause panel. Opening it stops game time and sets paused. Clicking
 * again hides the panel, clears paused and sets the time scale back to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToPlayPause : MonoBehaviour
{
    public GameObject panel;
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;
    public bool paused;

    private void OnMouseEnter()
    {
        GetComponent<Image>().sprite = selectedSprite;
    }

    private void OnMouseExit()
    {
        GetComponent<Image>().sprite = defSprite;
    }


    private void OnMouseUpAsButton()
    {
        GetComponent<Image>().sprite = pressedSprite;

        // This is set before the branch, and the closing branch resets it to 1, so only opening
        // the panel leaves time stopped.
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
