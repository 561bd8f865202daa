/*
 * Selector for a hidden skin that appears only when the "secret" preference is 1, which InstLink
 * sets. Start shows or hides the button and image once. A click selects key as the "sprite" skin.
 * Like SetSkin, Update shows pressedSprite while this skin is the one selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class secretSkin : MonoBehaviour
{
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;

    public GameObject img;
    public GameObject butt;

    public int key;
    private void Start()
    {
        // Checked only at start, so a flag set later takes effect when the scene is loaded again.
        if(PlayerPrefs.GetInt("secret") == 1)
        {
            butt.SetActive(true);
            img.SetActive(true);
        }
        else
        {
            butt.SetActive(false);
            img.SetActive(false);
        }
    }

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

        // Checked again here, so the click selects the skin only while the flag is 1.
        if(PlayerPrefs.GetInt("secret") == 1)
        {
            PlayerPrefs.SetInt("sprite", key);
        }

        
    }

    private void Update()
    {

        // Checked every frame, so the button reverts to its default sprite when another skin is
        // selected.
        if (key != PlayerPrefs.GetInt("sprite"))
        {
            // A hovered button keeps its hover sprite until OnMouseExit.
            if (GetComponent<Image>().sprite != selectedSprite)
            {
                GetComponent<Image>().sprite = defSprite;
            }
        }
        else
        {
            GetComponent<Image>().sprite = pressedSprite;
        }
    }
}
