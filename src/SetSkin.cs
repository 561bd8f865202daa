/*
 * Skin picker button, one per skin. Its unlock state is kept in preferences under nameOfImage,
 * where 1 means unlocked, and pressedTimes counts the rewarded videos still needed. Clicking
 * stores nameOfImage as "GO name". On an unlocked skin the click makes key the selected "sprite";
 * on a locked one it opens the unlock panel, where unlockScript lowers pressedTimes. Update marks
 * the skin unlocked once pressedTimes reaches 0, and keeps the button sprite matched to the
 * current selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetSkin : MonoBehaviour
{
    public string nameOfImage;


    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;

    public GameObject img;

    public int pressedTimes;
    public int key;

    public GameObject unlockPanel;
    public GameObject unlockButton;
    private void Start()
    {
        // Any value other than 1 is stored as 0, so an unknown key reads as locked.
        if(PlayerPrefs.GetInt(nameOfImage) != 1)
        {
            PlayerPrefs.SetInt(nameOfImage, 0);
        }

        // A skin with pressedTimes 0 costs nothing and is shown from the start.
        if (PlayerPrefs.GetInt(nameOfImage) == 1 || pressedTimes == 0)
        {
            img.SetActive(true);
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
        // unlockScript finds this object by this name with GameObject.Find, so nameOfImage has to
        // match the GameObject's name for the unlock count to reach this component.
        PlayerPrefs.SetString("GO name", nameOfImage);
        GetComponent<Image>().sprite = pressedSprite;

        if (PlayerPrefs.GetInt(nameOfImage) == 1)
        {
            PlayerPrefs.SetInt("sprite", key);
        }

        if(PlayerPrefs.GetInt(nameOfImage) != 1 && pressedTimes != 0)
        {
            unlockPanel.SetActive(true);
        }
    }

    private void Update()
    {
        // The unlock is saved as soon as pressedTimes reaches 0, for example after three finished
        // videos starting from 3.
        if (PlayerPrefs.GetInt(nameOfImage) == 1 || pressedTimes == 0)
        {
            img.SetActive(true);
            PlayerPrefs.SetInt(nameOfImage, 1);
        }

        // Checked every frame, so the previously chosen skin's button reverts to its default
        // sprite when another skin is picked.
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
