/*
 * Swaps this object's Image sprite as the mouse enters, leaves or clicks it, and a click also
 * hides the assigned panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class cancelScript : MonoBehaviour
{

    public GameObject panel;
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;

    void OnMouseEnter()
    {
        GetComponent<Image>().sprite = selectedSprite;
    }
    void OnMouseExit()
    {
        GetComponent<Image>().sprite = defSprite;
    }
    void OnMouseUpAsButton()
    {
        // The pressed sprite stays until the mouse exits, when the default returns.
        GetComponent<Image>().sprite = pressedSprite;
        panel.SetActive(false);
    }
}
