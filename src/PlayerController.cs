/*
 * Holds the state of a run: the current score, and the lose flag that HexagonScript, Spawner, move
 * and pauseScript check before acting. Start applies the chosen skin and resets that state, and
 * HexagonScript raises the score. Once the score passes the saved best, Update fades the new-best
 * panel. Touching a collider tagged "point" ends the run, saves a new best score and counts losses
 * for showing ads.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Indexed by the "sprite" preference that SetSkin and secretSkin write; a key outside the
    /// array throws in Start.
    /// </summary>
    public Sprite[] sprites = new Sprite[5];

    public Text Score;
    public int score;
    public int lifes = 1;

    public int key;
    public GameObject lostPanel;
    public Text bestScore;

    public bool lose;

    public GameObject newBestScorePanel;

    void Start()
    {
        if (Advertisement.isSupported)
        {
            Advertisement.Initialize("YOUR_GAME_ID", false);
        }
        score = 0;
        lose = false;

        key = PlayerPrefs.GetInt("sprite");
        // With no saved choice the key is 0, so the first sprite is used.
        GetComponent<SpriteRenderer>().sprite = sprites[key];
    }

    private void FixedUpdate()
    {
        Score.text = score.ToString();
    }

    void Update()
    {
        // The saved best only changes when a run is lost, so during a run this compares against
        // the best from earlier runs.
        if(score > PlayerPrefs.GetInt("score"))
        {
            // Runs until alpha drops below 0; at 0.3 per second, a panel starting at alpha 1 fades
            // out in about 3.3 seconds.
            if(newBestScorePanel.GetComponent<Image>().color.a >= 0)
            {
                newBestScorePanel.SetActive(true);
                newBestScorePanel.GetComponent<Image>().color = new Color(newBestScorePanel.GetComponent<Image>().color.r,
                                                                          newBestScorePanel.GetComponent<Image>().color.g,
                                                                          newBestScorePanel.GetComponent<Image>().color.b,
                                                                          newBestScorePanel.GetComponent<Image>().color.a - Time.deltaTime * 0.3f);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "point")
        {
            // The test is strict, so tying the best score shows "You Lost" and saves nothing.
            if(PlayerPrefs.GetInt("score") < score)
            {
                PlayerPrefs.SetInt("score", score);
                bestScore.text = "New Best Score!";
                
            }
            else
            {
                bestScore.text = "You Lost";
            }

            // Setting this stops hexagon movement, spawning, drag input and the pause button.
            lose = true;
            lostPanel.SetActive(true);
            // The counter persists across sessions, so an ad is attempted on the 4th, 8th, 12th
            // loss and so on, and only if one is ready.
            PlayerPrefs.SetInt("loseStreak", PlayerPrefs.GetInt("loseStreak") + 1);
            if((PlayerPrefs.GetInt("loseStreak") % 4) == 0)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
            }
        }
    }
}
