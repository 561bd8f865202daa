/*
 * Button that shows a different sprite on hover and on release, and opens an app store page when
 * clicked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class rateScript : MonoBehaviour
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


    private void OnMouseUpAsButton()
    {
        GetComponent<Image>().sprite = pressedSprite;
        // OpenURL hands the address to the platform, which opens it outside the game while the
        // scene stays loaded.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Sollatec.SpinTheBall");
    }
}
