/*
 * Main-menu play button. A click loads the scene at build index 1, the same scene Restart loads.
 * At start it shows the "loseStreak" counter that PlayerController keeps.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class play : MonoBehaviour
{
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;
    public Text text;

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
        SceneManager.LoadScene(1);
    }

    private void Start()
    {
        // PlayerController only ever adds to this counter, so it counts every lost run.
        text.text = PlayerPrefs.GetInt("loseStreak").ToString();
    }
}
