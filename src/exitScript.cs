/*
 * Clicking this object hides the assigned panel and changes no other state.
 */
using UnityEngine;

public class exitScript : MonoBehaviour
{
    public GameObject panel;

    private void OnMouseUpAsButton()
    {
        panel.SetActive(false);
    }
}
