/*
 * Button that shows a different sprite on hover and on release, and shows the assigned panel when
 * clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingsScript : MonoBehaviour
{
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;

    public GameObject panel;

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
        // Clicking only shows the panel and never hides it.
        panel.SetActive(true);
    }
}
