/*
 * Clicking opens an external profile page and sets the "secret" preference to 1, which secretSkin
 * reads to reveal its hidden skin.
 */
using UnityEngine;

public class InstLink : MonoBehaviour
{
    public int secret;

    private void OnMouseUpAsButton()
    {
        Application.OpenURL("https://www.instagram.com/example.profile/");
        secret = 1;
        PlayerPrefs.SetInt("secret", secret);
    }
}
