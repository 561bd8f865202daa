/*
 * Fades a UI image out when the scene starts with it fully opaque. Start reads the image's
 * starting alpha once into the alpha field, and Update then lowers the image's alpha every frame
 * while that field is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class AlphaController : MonoBehaviour
{
    public GameObject player;
    public GameObject AlphaObj;
    public float alpha;

    void Start()
    {
        // The comparison is exact, so only a fully opaque start turns the fade on.
        if(AlphaObj.GetComponent<Image>().color.a == 1)
        {
            alpha = 1;
            return;
        }

        alpha = 0;
    }

    void Update()
    {
        if(alpha == 1)
        {
            // This lowers alpha by one unit per second, so starting from 1 the image is
            // transparent after about a second.
            AlphaObj.GetComponent<Image>().color = new Color(AlphaObj.GetComponent<Image>().color.r,
                                                            AlphaObj.GetComponent<Image>().color.g,
                                                            AlphaObj.GetComponent<Image>().color.b,
                                                            AlphaObj.GetComponent<Image>().color.a - 1f * Time.deltaTime);
        }
    }
}
