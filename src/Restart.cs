using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Button that shows a different sprite on hover and on release, and reloads the scene at build
/// index 1, the same scene that play loads.
/// </summary>
public class Restart : MonoBehaviour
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
        SceneManager.LoadScene(1);
    }
}
