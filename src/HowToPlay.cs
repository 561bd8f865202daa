/*
 * Menu button that shows a different sprite on hover and on release, and loads the scene at build
 * index 4 when clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HowToPlay : MonoBehaviour
{
    public Sprite defSprite;
    public Sprite selectedSprite;
    public Sprite pressedSprite;


    private void OnMouseEnter()
    {
        GetComponent<Image>().sprite = selectedSprite;
    }

    private void OnMouseExit()
    {
        GetComponent<Image>().sprite = defSprite;
    }


    /// <summary>
    /// Fires only when both the press and the release land on this object's collider.
    /// </summary>
    private void OnMouseUpAsButton()
    {
        GetComponent<Image>().sprite = pressedSprite;
        SceneManager.LoadScene(4);
    }
}
